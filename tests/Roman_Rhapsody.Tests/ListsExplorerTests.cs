/*
 * Tests the lists explorer tree of the main form. Each test prepares a fresh home through Helpers,
 * optionally seeds one source with list titles and disconnects it, and then starts the form. It
 * then drives the tree, its label edits and the toolbar buttons. Finally it reopens the database
 * to check what was stored. In the tree, Nodes[0] is the "Sources" root, its first child is the
 * source, and that source's children are its lists.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Roman_Rhapsody.Tests
{
    public class ListsExplorerTests
    {
        [Fact]
        public void StartsOnAnEmptyHomeWithOneSourceUnderSources()
        {
            string db = Helpers.FreshHome();
            using (RRMainForm form = Helpers.Start())
            {
                Assert.Equal("Sources", Helpers.Tree(form).Nodes[0].Text);
                Assert.Equal(new[] { "Tasks" }, Helpers.Titles(Helpers.Tree(form).Nodes[0]));
            }
            // Starting the form on an empty home leaves the database file behind, holding the
            // single "Tasks" source asserted above.
            Assert.True(File.Exists(db));
        }

        [Fact]
        public void StartsOnTwoListsOfOneTitleAndShowsBoth()
        {
            // Two lists with the same title are both kept and shown, so titles are not used to
            // tell lists apart.
            Helpers.Source(Helpers.FreshHome(), "Same", "Same").Disconnect();
            using (RRMainForm form = Helpers.Start())
                Assert.Equal(new[] { "Same", "Same" }, Helpers.Titles(Helpers.Tree(form).Nodes[0].Nodes[0]));
        }

        [Fact]
        public void NewTaskListAddsUntitledListsUnderTheSelectedSourceOnly()
        {
            string db = Helpers.FreshHome();
            Helpers.Source(db, "Home").Disconnect();
            using (RRMainForm form = Helpers.Start())
            {
                TreeView tree = Helpers.Tree(form);
                ToolStripButton newList = Helpers.Field<ToolStripButton>(Helpers.Explorer(form), "NewTaskListButton");
                // Selecting a list and selecting the source each add a list to that source, while
                // selecting the "Sources" root at the third click adds none, so only two untitled
                // lists appear.
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                newList.PerformClick();
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                newList.PerformClick();
                tree.SelectedNode = tree.Nodes[0];
                newList.PerformClick();
                Assert.Equal(new[] { "Home", "untitled list", "untitled list" }, Helpers.Titles(tree.Nodes[0].Nodes[0]));
                // Ids trace the additions: the seeded "Home" list is 1, and the untitled lists are
                // 2 and 3, so the third list opens with Id 3.
                Assert.Equal(3UL, Helpers.DoubleClick(form, tree.Nodes[0].Nodes[0].Nodes[2]).TaskListControl.TaskList.Id);
            }
            Assert.Equal(new[] { "Home", "untitled list", "untitled list" }, Helpers.Source(db).Lists.Select(list => list.Title));
        }

        [Fact]
        public void RenamingStoresTheTitleAlsoASiblings_EscOrASourceLeavesIt()
        {
            string db = Helpers.FreshHome();
            Helpers.Source(db, "Home", "Work").Disconnect();
            using (RRMainForm form = Helpers.Start())
            {
                TreeView tree = Helpers.Tree(form);
                TreeNode home = tree.Nodes[0].Nodes[0].Nodes[0];
                tree.SelectedNode = home;
                // Renaming "Home" to its sibling's title "Work" is accepted, so duplicate titles
                // are allowed.
                Helpers.Call(Helpers.Explorer(form), "dataTree_AfterLabelEdit", tree, new NodeLabelEditEventArgs(home, "Work"));
                // A null label, as after Esc, leaves the previous title in place.
                Helpers.Call(Helpers.Explorer(form), "dataTree_AfterLabelEdit", tree, new NodeLabelEditEventArgs(home, null));
                Assert.Equal("Work", home.Text);
                tree.SelectedNode = home.Parent;
                // A source node in edit mode still refuses the new label: the handler sets
                // CancelEdit instead of renaming it.
                home.Parent.BeginEdit();
                NodeLabelEditEventArgs sourceEdit = new NodeLabelEditEventArgs(home.Parent, "Renamed");
                Helpers.Call(Helpers.Explorer(form), "dataTree_AfterLabelEdit", tree, sourceEdit);
                Assert.True(sourceEdit.CancelEdit);
            }
            // Both stored titles read "Work", so the rename reached the database.
            Assert.Equal(new[] { "Work", "Work" }, Helpers.Source(db).Lists.Select(list => list.Title));
        }

        [Fact]
        public void RemovingAsksFirst_YesRemoves_NoKeeps_ASourceStays()
        {
            string db = Helpers.FreshHome();
            Helpers.Source(db, "Home", "Work").Disconnect();
            using (RRMainForm form = Helpers.Start())
            {
                TreeView tree = Helpers.Tree(form);
                ToolStripButton remove = Helpers.Field<ToolStripButton>(Helpers.Explorer(form), "removeButton");
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                // With the source selected, even a Yes answer keeps it, as the unchanged titles
                // below confirm.
                Helpers.Answer("Delete task", box => box.DialogResult = DialogResult.Yes, remove.PerformClick);
                tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                Helpers.Answer("Delete task", box => box.DialogResult = DialogResult.No, remove.PerformClick);
                Assert.Equal(new[] { "Home", "Work" }, Helpers.Titles(tree.Nodes[0].Nodes[0]));
                // The "Home" list is still selected after the No answer, so this Yes removes
                // exactly it.
                Helpers.Answer("Delete task", box => box.DialogResult = DialogResult.Yes, remove.PerformClick);
                Assert.Equal(new[] { "Work" }, Helpers.Titles(tree.Nodes[0].Nodes[0]));
            }
            Assert.Equal(new[] { "Work" }, Helpers.Source(db).Lists.Select(list => list.Title));
        }
    }
}
