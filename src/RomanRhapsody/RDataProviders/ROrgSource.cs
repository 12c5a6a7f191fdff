using System.Collections.Generic;
using System.Xml.Serialization;

namespace RomanRhapsody.RDataProviders
{
    /// <summary>
    /// A place where task lists are kept. Every change made through it is stored at once.
    /// </summary>
    public abstract class ROrgSource
    {
        /// <summary>
        /// The lists loaded by Connect; null before it.
        /// </summary>
        [XmlIgnore]
        public List<RTaskList> Lists { get; protected set; }

        public abstract string Name { get; }

        /// <summary>
        /// Opens the source and loads its lists afresh.
        /// </summary>
        public abstract void Connect();

        public abstract void Disconnect();

        /// <summary>
        /// Stores a new empty list and returns it. A list's rank is not kept, since nothing reads it.
        /// </summary>
        public abstract RTaskList AddNewTaskList(string title, ushort rank);

        /// <summary>
        /// A null title leaves the title as it is. Description and rank are not kept, since nothing
        /// reads them.
        /// </summary>
        public abstract void ModifyTaskList(RTaskList list, string title, string description, ushort rank);

        /// <summary>
        /// Removes the list with its tasks.
        /// </summary>
        public abstract void RemoveList(RTaskList list);

        /// <summary>
        /// A null title or tags leaves that field as it is, and so does a rank of 100 given with a
        /// title or tags. Notes and the parent task (-1 for none) are not kept, since nothing reads
        /// them.
        /// </summary>
        public abstract void ModifyTask(RTask task, string notes, string title, string tags, ushort rank, int parentTaskId);
    }
}
