/*
 * Test helpers that make databases and add task rows through SQLite, bypassing the source. They
 * also start the main window and reach private fields and handlers by reflection. Answer replies
 * to a modal window with a timer. Parallel runs are turned off for the assembly, because FreshHome
 * sets an environment variable shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using RomanRhapsody.RDataProviders;
using RomanRhapsody.RTaskListControl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Roman_Rhapsody.Tests
{
    static class Helpers
    {
        /// <summary>
        /// Points the local application-data folder at a new empty folder; returns the program's
        /// database file there.
        /// </summary>
        public static string FreshHome()
        {
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // Environment.SpecialFolder.LocalApplicationData is taken from XDG_DATA_HOME when set,
            // so RRMainForm builds its data folder under home. That is what this path mirrors.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            return Path.Combine(home, "Roman_Rhapsody", "Tasks.sdf");
        }

        public static RMssqlceOrgSource Source(string file, params string[] listTitles)
        {
            // The folder is made here because opening the database only creates the file, not its
            // folders.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            RMssqlceOrgSource source = new RMssqlceOrgSource(file);
            source.Connect();
            // On an empty file the titles get Ids 1, 2 and so on, in the order given.
            foreach (string title in listTitles) source.AddNewTaskList(title, 0);
            return source;
        }

        /// <summary>
        /// Adds a task the way the README does with the sqlite3 shell.
        /// </summary>
        public static void AddTask(string file, ulong listId, string title, string tags, int rank)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
            using (SqliteCommand command = new SqliteCommand(
                "INSERT INTO Tasks VALUES ((SELECT COUNT(*) + 1 FROM Tasks), @list, @title, @tags, @rank)", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@list", (long)listId);
                command.Parameters.AddWithValue("@title", title);
                command.Parameters.AddWithValue("@tags", tags);
                command.Parameters.AddWithValue("@rank", rank);
                command.ExecuteNonQuery();
            }
        }

        public static RRMainForm Start()
        {
            RRMainForm form = new RRMainForm();
            // The constructor has already connected and restored windows. Show creates the window.
            form.Show();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            // Finds only non-public instance fields declared on the owner's runtime type. An
            // unknown name makes GetField return null, so GetValue throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string name, params object[] args)
        {
            // An exception thrown by the method arrives wrapped in TargetInvocationException.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        public static TreeView Tree(RRMainForm form)
        {
            return Field<TreeView>(Explorer(form), "dataTree");
        }

        public static ListsExplorerForm Explorer(RRMainForm form)
        {
            return Field<ListsExplorerForm>(form, "listsExplorer");
        }

        /// <summary>
        /// Double-clicks the node in the Lists window; returns the newest open list window.
        /// </summary>
        public static RMetaContainer DoubleClick(RRMainForm form, TreeNode node)
        {
            // Calls the handler directly as a left double-click at 0,0, with no real mouse input.
            Call(Explorer(form), "dataTree_NodeMouseDoubleClick", Tree(form),
                new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0));
            // Gives null when no list window is open.
            return Field<List<RMetaContainer>>(form, "openContainers").LastOrDefault();
        }

        public static List<RTaskControl> Rows(RMetaContainer container)
        {
            // Cast throws if any child of the list control is not an RTaskControl.
            return container.TaskListControl.Controls.Cast<RTaskControl>().ToList();
        }

        public static string[] Titles(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(child => child.Text).ToArray();
        }

        /// <summary>
        /// Runs modal, and answer on the window titled title once it shows.
        /// </summary>
        public static void Answer(string title, Action<Form> answer, Action modal)
        {
            // A Windows Forms timer ticks on the UI thread, so it still runs inside the modal loop
            // that modal starts.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                    if (form.Text == title && form.Visible)
                    {
                        // Stopped before answering, so the window is answered once.
                        timer.Stop();
                        answer(form);
                        return;
                    }
            };
            timer.Start();
            modal();
            // If no window with that title showed, the timer ticked until modal returned.
            // Disposing it here stops it.
            timer.Dispose();
        }
    }
}
