/*
 * A task list held in memory. Its Id is fixed at creation, and Tasks starts empty for Connect to
 * fill.
 */
using System.Collections.Generic;

namespace RomanRhapsody.RDataProviders
{
    public class RTaskList
    {
        public ulong Id { get; private set; }

        public string Title { get; set; }

        public List<RTask> Tasks { get; private set; }

        public RTaskList(ulong id, string title)
        {
            Id = id;
            Title = title;
            Tasks = new List<RTask>();
        }
    }
}
