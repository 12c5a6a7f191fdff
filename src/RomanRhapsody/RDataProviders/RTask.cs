/*
 * A task row held in memory. Its Id is fixed at creation, while ModifyTask changes Title, Tags and
 * Rank before storing them.
 */
namespace RomanRhapsody.RDataProviders
{
    public class RTask
    {
        public ulong Id { get; private set; }

        public string Title { get; set; }

        public string Tags { get; set; }

        public ushort Rank { get; set; }

        public RTask(ulong id, string title, string tags, ushort rank)
        {
            Id = id;
            Title = title;
            Tags = tags;
            Rank = rank;
        }
    }
}
