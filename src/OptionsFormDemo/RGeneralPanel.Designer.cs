namespace OptionsFormDemo
{
    partial class RGeneralPanel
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.showStartPageOnStart = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.startPageAddress = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.showStartPageOnStart);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.startPageAddress);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 92);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "General";
            // 
            // showStartPageOnStart
            // 
            this.showStartPageOnStart.AutoSize = true;
            this.showStartPageOnStart.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.showStartPageOnStart.Checked = true;
            this.showStartPageOnStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showStartPageOnStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.showStartPageOnStart.Location = new System.Drawing.Point(6, 60);
            this.showStartPageOnStart.Name = "showStartPageOnStart";
            this.showStartPageOnStart.Size = new System.Drawing.Size(154, 17);
            this.showStartPageOnStart.TabIndex = 2;
            this.showStartPageOnStart.Text = "Show Start Page on startup";
            this.showStartPageOnStart.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "Start Page address";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Start Page address";
            // 
            // startPageAddress
            // 
            this.startPageAddress.AccessibleDescription = "Start Page address";
            this.startPageAddress.Location = new System.Drawing.Point(6, 34);
            this.startPageAddress.Name = "startPageAddress";
            this.startPageAddress.Size = new System.Drawing.Size(309, 20);
            this.startPageAddress.TabIndex = 0;
            // 
            // RGeneralPanel
            // 
            this.AccessibleDescription = "General options.";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CategoryPath = "Preferences\\General";
            this.Controls.Add(this.groupBox1);
            this.DisplayName = "General";
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "RGeneralPanel";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox startPageAddress;
        private System.Windows.Forms.CheckBox showStartPageOnStart;
    }
}
