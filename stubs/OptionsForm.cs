// Stand-in for the options-dialog library GLib.Options, which no package registry serves: an options
// panel, and the dialog that lists such panels by category path and display name and shows the
// chosen one, with OK and Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace GLib.Options
{
    public class OptionsPanel : UserControl
    {
        public string CategoryPath { get; set; }

        public string DisplayName { get; set; }
    }

    public class OptionsForm : Form
    {
        private readonly TreeView categories = new TreeView();
        private readonly Panel page = new Panel();

        public OptionsForm(params OptionsPanel[] panels)
        {
            Text = "Options";
            ClientSize = new Size(520, 300);
            categories.Dock = DockStyle.Left;
            categories.Width = 150;
            categories.HideSelection = false;
            page.Dock = DockStyle.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 32;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.AddRange(new Control[] { page, categories, buttons });
            AcceptButton = ok;
            CancelButton = cancel;

            TreeNode first = null;
            foreach (OptionsPanel panel in panels)
            {
                // All but the last part of the path are folders; the panel is listed by its name.
                TreeNodeCollection nodes = categories.Nodes;
                string[] path = panel.CategoryPath.Split('\\');
                for (int i = 0; i < path.Length - 1; i++)
                    nodes = (nodes[path[i]] ?? nodes.Add(path[i], path[i])).Nodes;
                TreeNode node = nodes.Add(panel.DisplayName);
                node.Tag = panel;
                if (first == null) first = node;
            }
            categories.AfterSelect += categories_AfterSelect;
            categories.ExpandAll();
            categories.SelectedNode = first;
        }

        private void categories_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OptionsPanel panel = e.Node.Tag as OptionsPanel;
            if (panel == null) return;
            page.Controls.Clear();
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
        }
    }
}
