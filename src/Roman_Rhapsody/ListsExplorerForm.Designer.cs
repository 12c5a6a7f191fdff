namespace Roman_Rhapsody
{
    partial class ListsExplorerForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Sources");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListsExplorerForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.dataTree = new System.Windows.Forms.TreeView();
            this.NewTaskListButton = new System.Windows.Forms.ToolStripButton();
            this.removeButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewTaskListButton,
            this.removeButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(333, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // dataTree
            // 
            this.dataTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataTree.FullRowSelect = true;
            this.dataTree.LabelEdit = true;
            this.dataTree.Location = new System.Drawing.Point(0, 25);
            this.dataTree.Name = "dataTree";
            treeNode1.Name = "Node0";
            treeNode1.Text = "Sources";
            this.dataTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.dataTree.RightToLeftLayout = true;
            this.dataTree.ShowNodeToolTips = true;
            this.dataTree.Size = new System.Drawing.Size(333, 263);
            this.dataTree.TabIndex = 3;
            this.dataTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.dataTree_AfterLabelEdit);
            this.dataTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.dataTree_NodeMouseDoubleClick);
            // 
            // NewTaskListButton
            // 
            this.NewTaskListButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NewTaskListButton.Image = ((System.Drawing.Image)(resources.GetObject("NewTaskListButton.Image")));
            this.NewTaskListButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NewTaskListButton.Name = "NewTaskListButton";
            this.NewTaskListButton.Size = new System.Drawing.Size(23, 22);
            this.NewTaskListButton.Text = "New task list";
            this.NewTaskListButton.Click += new System.EventHandler(this.NewTaskListButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeButton.Image = global::Roman_Rhapsody.Properties.Resources.archive_remove;
            this.removeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(23, 22);
            this.removeButton.Text = "Remove task list";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // ListsExplorerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 288);
            this.Controls.Add(this.dataTree);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ListsExplorerForm";
            this.Text = "DataExplorer";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton NewTaskListButton;
        private System.Windows.Forms.TreeView dataTree;
        private System.Windows.Forms.ToolStripButton removeButton;
    }
}
