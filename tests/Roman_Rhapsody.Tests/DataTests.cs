/*
 * Checks RMssqlceOrgSource against a database file of its own. Rows are written straight through
 * SQLite to test reading. Changes are read back through a second source, or counted with SQLite,
 * to test writing.
 */
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using RomanRhapsody.RDataProviders;
using Xunit;

namespace Roman_Rhapsody.Tests
{
    public class DataTests
    {
        /// <summary>
        /// A random folder per test-class instance. xUnit makes a new instance for each test, so
        /// tests never share a file.
        /// </summary>
        private readonly string db = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Tasks.sdf");

        /// <summary>
        /// A second source reads the file afresh. Its Lists stay loaded after Disconnect. Each task
        /// appears as title|tags|rank, and null tags show as nothing.
        /// </summary>
        private string StoredTasks()
        {
            RMssqlceOrgSource source = Helpers.Source(db);
            source.Disconnect();
            return string.Join(", ", source.Lists.SelectMany(list => list.Tasks)
                .Select(task => task.Title + "|" + task.Tags + "|" + task.Rank));
        }

        [Fact]
        public void ReadsListsAndTasksWrittenWithSqlite()
        {
            // On the empty file, "Home" gets Id 1 and "Work" Id 2, as AddTask's list ids expect.
            Helpers.Source(db, "Home", "Work").Disconnect();
            Helpers.AddTask(db, 1, "Buy milk", "shop", 5);
            Helpers.AddTask(db, 2, "Report", null, 42);
            Helpers.AddTask(db, 1, "Fix door", "diy", 0);
            Assert.Equal(new[] { "Home", "Work" }, Helpers.Source(db).Lists.Select(list => list.Title));
            // Tasks come list by list and then by Id. In list 1 that is Buy milk (Id 1), then Fix
            // door (Id 3); Report (Id 2) is in list 2.
            Assert.Equal("Buy milk|shop|5, Fix door|diy|0, Report||42", StoredTasks());
        }

        [Fact]
        public void AddedRenamedAndRemovedListsAreInTheFile_TheirTasksGoWithThem()
        {
            RMssqlceOrgSource source = Helpers.Source(db, "Home", "Work");
            Helpers.AddTask(db, 2, "Report", "office", 42);
            // "Later" gets Id 3, after Work.
            source.AddNewTaskList("Later", 0);
            source.ModifyTaskList(source.Lists[0], "House", null, 100);
            // A null title changes nothing.
            source.ModifyTaskList(source.Lists[2], null, null, 100);
            // Removes Work and its task Report, so Tasks ends empty.
            source.RemoveList(source.Lists[1]);
            Assert.Equal(new[] { "House", "Later" }, Helpers.Source(db).Lists.Select(list => list.Title));
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + db))
            {
                connection.Open();
                Assert.Equal(0L, new SqliteCommand("SELECT COUNT(*) FROM Tasks", connection).ExecuteScalar());
            }
        }

        [Fact]
        public void TaskChangesAreInTheFile_NullAndRank100LeaveAFieldAsItIs()
        {
            Helpers.Source(db, "Home").Disconnect();
            Helpers.AddTask(db, 1, "Buy milk", "shop", 5);
            RMssqlceOrgSource source = Helpers.Source(db);
            RTask task = source.Lists[0].Tasks[0];
            // A title given with rank 100 keeps rank 5.
            source.ModifyTask(task, null, "Buy oat milk", null, 100, -1);
            Assert.Equal("Buy oat milk|shop|5", StoredTasks());
            source.ModifyTask(task, null, null, "food", 100, -1);
            Assert.Equal("Buy oat milk|food|5", StoredTasks());
            // With no title or tags, rank 0 is stored.
            source.ModifyTask(task, null, null, null, 0, -1);
            Assert.Equal("Buy oat milk|food|0", StoredTasks());
        }
    }
}
