/*
 * Keeps task lists and their tasks in a database file through the SqlCe classes, and creates the
 * file and its two tables on the first Connect. Connect opens the one shared connection and fills
 * Lists, so the other members need it to have run first. Each change runs its SQL on that
 * connection and then copies the change into the in-memory RTaskList or RTask. Command names its
 * parameters @p0, @p1 and so on, in the order the values are passed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;

namespace RomanRhapsody.RDataProviders
{
    /// <summary>
    /// Task lists kept in a SQL Server Compact database file, made with its tables when missing.
    /// XmlSerializer keeps its DatabaseFile alone.
    /// </summary>
    public class RMssqlceOrgSource : ROrgSource
    {
        /// <summary>
        /// The tables are linked only by Tasks.ListId holding a TaskLists.Id. There is no foreign
        /// key, so RemoveList deletes a list's tasks itself.
        /// </summary>
        private static readonly string[] schema = {
            "CREATE TABLE TaskLists (Id BIGINT NOT NULL PRIMARY KEY, Title NVARCHAR(255) NOT NULL)",
            "CREATE TABLE Tasks (Id BIGINT NOT NULL PRIMARY KEY, ListId BIGINT NOT NULL, " +
                "Title NVARCHAR(255), Tags NVARCHAR(255), Rank INT NOT NULL)" };

        /// <summary>
        /// Null before Connect and after Disconnect. Command binds every statement to it.
        /// </summary>
        private SqlCeConnection connection;

        public string DatabaseFile { get; set; }

        public RMssqlceOrgSource()
        {
            // for Deserializer
        }

        public RMssqlceOrgSource(string databaseFile)
        {
            DatabaseFile = databaseFile;
        }

        public override string Name
        {
            // For example, a DatabaseFile of "…/Tasks.sdf" gives "Tasks".
            get { return Path.GetFileNameWithoutExtension(DatabaseFile); }
        }

        public override void Connect()
        {
            string connectionString = "Data Source=" + DatabaseFile;
            // Checked before CreateDatabase makes the file, because the same flag later decides
            // whether the tables are created.
            bool created = !File.Exists(DatabaseFile);
            if (created) new SqlCeEngine(connectionString).CreateDatabase();
            connection = new SqlCeConnection(connectionString);
            connection.Open();
            if (created)
                foreach (string sql in schema) Execute(sql);

            // A fresh list on each Connect, so RTaskList objects from an earlier Connect are no
            // longer in Lists.
            Lists = new List<RTaskList>();
            // Convert.ToUInt64 turns the signed BIGINT value into the ulong Id. A negative stored
            // Id throws OverflowException.
            using (IDataReader reader = Command("SELECT Id, Title FROM TaskLists ORDER BY Id").ExecuteReader())
                while (reader.Read())
                    Lists.Add(new RTaskList(Convert.ToUInt64(reader[0]), (string)reader[1]));
            // One query per list, with tasks in Id order. A NULL Title or Tags becomes null
            // through "as string". A Rank outside 0 to 65535 makes Convert.ToUInt16 throw.
            foreach (RTaskList list in Lists)
                using (IDataReader reader = Command("SELECT Id, Title, Tags, Rank FROM Tasks WHERE ListId = @p0 ORDER BY Id", (long)list.Id).ExecuteReader())
                    while (reader.Read())
                        list.Tasks.Add(new RTask(Convert.ToUInt64(reader[0]), reader[1] as string,
                            reader[2] as string, Convert.ToUInt16(reader[3])));
        }

        public override void Disconnect()
        {
            // Setting the field to null lets Disconnect be called again. Lists stays loaded, so it
            // can still be read afterwards.
            if (connection != null) connection.Dispose();
            connection = null;
        }

        /// <summary>
        /// Connects first when the lists are not loaded, as after deserialization.
        /// </summary>
        public RTaskList TaskListById(ulong id)
        {
            if (Lists == null) Connect();
            // Gives null when no list has that id.
            return Lists.Find(list => list.Id == id);
        }

        public override RTaskList AddNewTaskList(string title, ushort rank)
        {
            // The new Id is one more than the highest stored Id. An empty table gives 1, and Ids
            // 1, 2 and 5 give 6. If the highest list was removed, its Id is handed out again.
            ulong id = Convert.ToUInt64(Command("SELECT COALESCE(MAX(Id), 0) + 1 FROM TaskLists").ExecuteScalar());
            // Runs before Lists.Add, so a failing insert leaves Lists unchanged.
            Execute("INSERT INTO TaskLists (Id, Title) VALUES (@p0, @p1)", (long)id, title);
            RTaskList list = new RTaskList(id, title);
            Lists.Add(list);
            return list;
        }

        public override void ModifyTaskList(RTaskList list, string title, string description, ushort rank)
        {
            // A null title returns before any SQL, so nothing is written.
            if (title == null) return;
            Execute("UPDATE TaskLists SET Title = @p1 WHERE Id = @p0", (long)list.Id, title);
            list.Title = title;
        }

        public override void RemoveList(RTaskList list)
        {
            // Tasks go first, while the list's Id still identifies them.
            Execute("DELETE FROM Tasks WHERE ListId = @p0", (long)list.Id);
            Execute("DELETE FROM TaskLists WHERE Id = @p0", (long)list.Id);
            Lists.Remove(list);
        }

        public override void ModifyTask(RTask task, string notes, string title, string tags, ushort rank, int parentTaskId)
        {
            if (title != null) task.Title = title;
            if (tags != null) task.Tags = tags;
            // A title of "x" with rank 100 keeps the old rank. A title of "x" with rank 7 sets 7.
            // A null title and null tags with rank 100 set 100.
            if (rank != 100 || (title == null && tags == null)) task.Rank = rank;
            // All three columns are written from the task object, so fields left alone are written
            // back with their in-memory values.
            Execute("UPDATE Tasks SET Title = @p1, Tags = @p2, Rank = @p3 WHERE Id = @p0",
                (long)task.Id, task.Title, task.Tags, (int)task.Rank);
        }

        private SqlCeCommand Command(string sql, params object[] values)
        {
            SqlCeCommand command = new SqlCeCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        private void Execute(string sql, params object[] values)
        {
            using (SqlCeCommand command = Command(sql, values))
                command.ExecuteNonQuery();
        }
    }
}
