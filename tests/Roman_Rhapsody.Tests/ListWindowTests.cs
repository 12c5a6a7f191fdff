using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RomanRhapsody.RDataProviders;
using RomanRhapsody.RTaskListControl;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Roman_Rhapsody.Tests
{
    public class ListWindowTests
    {
        /// <summary>
        /// A fresh home per test; fields initialize before the constructor fills the database.
        /// </summary>
        private readonly string db = Helpers.FreshHome();

        public ListWindowTests()
        {
            // Home, Work and Later get ids 1 to 3; Home holds two tasks, Work one, Later none.
            Helpers.Source(db, "Home", "Work", "Later").Disconnect();
            Helpers.AddTask(db, 1, "Buy milk", "shop", 5);
            Helpers.AddTask(db, 1, "Fix door", "diy", 0);
            Helpers.AddTask(db, 2, "Report", "office", 42);
        }

        private static RMetaContainer Open(RRMainForm form, int list)
        {
            // Nodes[0] is Sources, its first child the source Tasks, then the lists.
            return Helpers.DoubleClick(form, Helpers.Tree(form).Nodes[0].Nodes[0].Nodes[list]);
        }

        [Fact]
        public void DoubleClickingAListOpensADocumentWithARowPerTask_ASourceOpensNothing()
        {
            using (RRMainForm form = Helpers.Start())
            {
                // A source node opens nothing; null as no window is open yet.
                Assert.Null(Helpers.DoubleClick(form, Helpers.Tree(form).Nodes[0].Nodes[0]));
                RMetaContainer home = Open(form, 0);
                Open(form, 1);
                Assert.Equal(2, Helpers.Field<DockPanel>(form, "dockPanel").DocumentsCount);
                Assert.Equal(new[] { "Buy milk|shop|5", "Fix door|diy|0" },
                    Helpers.Rows(home).Select(row => row.Title + "|" + row.Tags + "|" + row.Rank));
            }
        }

        [Fact]
        public void EditingInPlaceStoresTitleTagsAndRank_SettingTextInCodeDoesNot()
        {
            using (RRMainForm form = Helpers.Start())
            {
                RTaskControl row = Helpers.Rows(Open(form, 0))[0];
                REditControl title = Helpers.Field<REditControl>(row, "titleLabel");
                Helpers.Call(title, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                title.Text = "Buy oat milk";
                // Enter commits the title edit; leaving commits the tags.
                Helpers.Call(title, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                REditControl tags = Helpers.Field<REditControl>(row, "tagsLabel");
                Helpers.Call(tags, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                tags.Text = "shop, food";
                Helpers.Call(tags, "OnLeave", EventArgs.Empty);
                // Per the expected line below, this rank reaches the file and these tags do not.
                row.Rank = 100;
                row.Tags = "set in code";
            }
            // Read from a new source after the form is disposed.
            RTask task = Helpers.Source(db).Lists[0].Tasks[0];
            Assert.Equal("Buy oat milk|shop, food|100", task.Title + "|" + task.Tags + "|" + task.Rank);
        }

        [Fact]
        public void ClickingARowSelectsItAndClearsThePreviousOne()
        {
            using (RRMainForm form = Helpers.Start())
            {
                List<RTaskControl> rows = Helpers.Rows(Open(form, 0));
                MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                Helpers.Call(rows[0], "OnMouseClick", click);
                // A click on a row's title label selects the row.
                Helpers.Call(Helpers.Field<REditControl>(rows[1], "titleLabel"), "OnMouseClick", click);
                Assert.False(rows[0].Selected);
                Assert.True(rows[1].Selected);
            }
        }

        [Fact]
        public void OpenWindowsComeBackInTheirDockStatesAfterARestart_AClosedOneDoesNot()
        {
            using (RRMainForm form = Helpers.Start())
            {
                Open(form, 0);
                Open(form, 1).DockState = DockState.Float;
                // A closed window leaves openContainers, so it is not saved.
                Open(form, 2).Close();
                // Close raises FormClosing, which saves the windows; disposing the form alone does
                // not.
                form.Close();
            }
            using (RRMainForm form = Helpers.Start())
                Assert.Equal(new[] { "Home Document", "Work Float" },
                    Helpers.Field<List<RMetaContainer>>(form, "openContainers").Select(window => window.Text + " " + window.DockState));
        }

        [Fact]
        public void AWindowWhoseListWasRemovedDoesNotStopTheStart()
        {
            using (RRMainForm form = Helpers.Start())
            {
                Open(form, 2);
                form.Close();
            }
            // Removing Later after its window was saved makes its restore throw, which the start
            // catches.
            RMssqlceOrgSource source = Helpers.Source(db);
            source.RemoveList(source.Lists[2]);
            using (RRMainForm form = Helpers.Start())
                Assert.Empty(Helpers.Field<List<RMetaContainer>>(form, "openContainers"));
        }
    }
}
