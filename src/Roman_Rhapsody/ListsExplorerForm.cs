/*
 * Shows organizer sources and their task lists as a two-level tree under a single root node, and
 * turns tree actions into calls on those sources. Two dictionaries map source nodes to sources and
 * list nodes to lists, and each action resolves its node through them, climbing parent links to
 * find the owning source. Double-click opens a list in the main form, label edits rename it, and
 * the toolbar buttons add or remove lists on the selected node's source. Exceptions in the
 * double-click and button handlers are caught and written to the console.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using OptionsLib;
using RomanRhapsody.RDataProviders;
using OptionsFormDemo;

namespace Roman_Rhapsody
{
    public partial class ListsExplorerForm : DockContent
    {

        /// <summary>
        /// Keys are the list nodes themselves, so lists of one title under one source stay apart
        /// and a rename keeps its entry.
        /// </summary>
        private Dictionary<TreeNode, RTaskList> index2tasklist = new Dictionary<TreeNode, RTaskList>();
        /// <summary>
        /// Maps each source node to its source; getNodeSource and getSourceNode stop at the first
        /// ancestor found here, so a list node resolves through its parent.
        /// </summary>
        private Dictionary<TreeNode, ROrgSource> index2source = new Dictionary<TreeNode, ROrgSource>();
        private RRMainForm mainForm;
        /// <summary>
        /// Every source added so far, in order; reloadLists rebuilds the tree from it, so it stays
        /// null until the first AddOrgSource call.
        /// </summary>
        private ROrgSource[] sources;

        public ListsExplorerForm(RRMainForm _mainForm)
        {
            mainForm = _mainForm;
            InitializeComponent();

            dataTree.BackColor = ColorsProperties.PalerForeColor;
            dataTree.ForeColor = ColorsProperties.SelectedForeColor;
            dataTree.LineColor = ColorsProperties.SelectedForeColor;

            Name = "Lists";
            TabText = "Lists";
            Text = "Lists";
            ShowHint = DockState.Float;

        }

        /// <summary>
        /// Appends the source by copying the array into a list and back, then adds one node for it
        /// under the root and one child per list. Adding the same source twice gives two nodes
        /// mapped to the same object.
        /// </summary>
        public void AddOrgSource(ROrgSource ds)
        {
            List<ROrgSource> lsources;
            if (sources != null)
            {
                lsources = sources.ToList<ROrgSource>();
            }
            else
            {
                lsources = new List<ROrgSource>(4);
            }

            lsources.Add(ds);

            // Relies on the root created in InitializeComponent or ClearAll still being at index
            // 0.
            TreeNode rootNode = dataTree.Nodes[0];
            rootNode.ForeColor = ColorsProperties.PalerForeColor;
            rootNode.BackColor = ColorsProperties.SelectedForeColor;
            TreeNode newDataSourceNode = new TreeNode(ds.Name);
            newDataSourceNode.ForeColor = ColorsProperties.PalerForeColor;
            newDataSourceNode.BackColor = ColorsProperties.SelectedForeColor;
            rootNode.Nodes.Add(newDataSourceNode);
            index2source.Add(newDataSourceNode, ds);
            // A source whose Lists is null still gets its node, just with no children.
            if (ds.Lists != null)
            {
                TreeNode newTaskList;
                foreach (RTaskList list in ds.Lists)
                {
                    newTaskList = new TreeNode(list.Title);
                    newDataSourceNode.Nodes.Add(newTaskList);

                    index2tasklist.Add(newTaskList, list);
                }
            }

            rootNode.ExpandAll();

            sources = lsources.ToArray();
        }

        private void reloadLists()
        {
            // Rebuilds the tree from scratch, disconnecting and reconnecting each source before
            // reading its Lists. Unlike AddOrgSource it uses fixed colors, and it needs sources to
            // be set first.
            dataTree.Nodes.Clear();
            index2source.Clear();
            index2tasklist.Clear();

            TreeNode start = new TreeNode("Sources");
            dataTree.Nodes.Add(start);

            ROrgSource source;
            for (int i = 0; i < sources.Length; i++)
            {
                source = sources[i];

                source.Disconnect();
                source.Connect();

                TreeNode tn = dataTree.Nodes[0];
                tn.ForeColor = Color.DarkBlue;

                TreeNode n = new TreeNode(source.Name);
                n.ForeColor = Color.Crimson;

                tn.Nodes.Add(n);
                
                index2source.Add(n, source);

                TreeNode tasklist;
                foreach (RTaskList list in source.Lists)
                {
                    tasklist = new TreeNode(list.Title);

                    n.Nodes.Add(tasklist);

                    index2tasklist.Add(tasklist, list);
                }
            }
        }

        /// <summary>
        /// Empties the tree and both maps and restores a bare root, but keeps the sources array, so
        /// later AddOrgSource calls append after the earlier sources.
        /// </summary>
        public void ClearAll()
        {
            dataTree.Nodes.Clear();
            index2source.Clear();
            index2tasklist.Clear();

            TreeNode tn = new TreeNode("Sources");
            dataTree.Nodes.Add(tn);
        }
        

        /// <summary>
        /// Double-clicking a source or root node has no entry, so the indexer throws and the error
        /// is only written to the console.
        /// </summary>
        private void dataTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // getNodeSource climbs from the list node to its parent source node, so a list
                // opens together with the source that owns it.
                mainForm.OpenDocument(getNodeSource(e.Node), index2tasklist[e.Node]);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private void NewTaskListButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The selection may be a source or any list under it; both resolve to the same
                // source, and the new node goes under that source node. With nothing selected,
                // getNodeSource returns null and the call throws into the catch.
                RTaskList list = getNodeSource(dataTree.SelectedNode).AddNewTaskList("untitled list", 0);

                TreeNode n = new TreeNode("untitled list");

                getSourceNode(dataTree.SelectedNode).Nodes.Add(n);

                index2tasklist.Add(n, list);

                dataTree.Invalidate();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }



        /// <summary>
        /// Walks up the parent chain until a node in index2source is found; the root gives null.
        /// Example: a list node's parent is its source node, so it resolves in two steps.
        /// </summary>
        private ROrgSource getNodeSource(TreeNode node)
        {
            if (node == null) return null;
            if (index2source.ContainsKey(node)) return index2source[node];
            return getNodeSource(node.Parent);
        }

        /// <summary>
        /// Same climb as getNodeSource but returns the node itself, so new list nodes land under
        /// the right source.
        /// </summary>
        private TreeNode getSourceNode(TreeNode node)
        {
            if (node == null) return null;
            if (index2source.ContainsKey(node))
                return node;
            return getSourceNode(node.Parent);
        }

        private void dataTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null label means the edit ended without a new text, so nothing is renamed.
            if (e.Label == null) return;

            TreeNode n = dataTree.SelectedNode;

            // Sources and the root have no list to rename, so their new label is undone.
            if (!index2tasklist.ContainsKey(n))
            {
                e.CancelEdit = true;
                return;
            }

            RTaskList list = index2tasklist[n];

            getNodeSource(n).ModifyTaskList(list, e.Label, null, 100);

            n.Text = e.Label;
            

        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show("Remove selected list?", "Delete task", MessageBoxButtons.YesNo);
                if (result == DialogResult.No) return;

                // With a source node, the root or no node selected, the index2tasklist lookup
                // throws before anything is removed.
                getNodeSource(dataTree.SelectedNode).RemoveList(index2tasklist[dataTree.SelectedNode]);

                // The map entry and tree node are dropped only after the source removal succeeds,
                // so a failure leaves the tree and the map in step.
                index2tasklist.Remove(dataTree.SelectedNode);
                dataTree.SelectedNode.Remove();
                dataTree.Invalidate();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

    }

}
