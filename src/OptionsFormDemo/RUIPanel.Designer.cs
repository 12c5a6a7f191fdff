namespace OptionsFormDemo
{
    partial class RUIPanel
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
            this.colorSchemeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.showGridBetweenTasksCheckBox = new System.Windows.Forms.CheckBox();
            this.compactModeByDefaultCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // colorSchemeComboBox
            // 
            this.colorSchemeComboBox.AccessibleDescription = "Color scheme (need to restart application)";
            this.colorSchemeComboBox.FormattingEnabled = true;
            this.colorSchemeComboBox.Items.AddRange(new object[] {
            "Blue & Yellow",
            "Dark Red",
            "Roses On Sun",
            "Windows",
            "Yellow+",
            "Pink+"});
            this.colorSchemeComboBox.Location = new System.Drawing.Point(13, 25);
            this.colorSchemeComboBox.Name = "colorSchemeComboBox";
            this.colorSchemeComboBox.Size = new System.Drawing.Size(197, 21);
            this.colorSchemeComboBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = "Color scheme (need to restart application)";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Color scheme:";
            // 
            // showGridBetweenTasksCheckBox
            // 
            this.showGridBetweenTasksCheckBox.AccessibleDescription = "Grid between tasks";
            this.showGridBetweenTasksCheckBox.AutoSize = true;
            this.showGridBetweenTasksCheckBox.Location = new System.Drawing.Point(13, 52);
            this.showGridBetweenTasksCheckBox.Name = "showGridBetweenTasksCheckBox";
            this.showGridBetweenTasksCheckBox.Size = new System.Drawing.Size(117, 17);
            this.showGridBetweenTasksCheckBox.TabIndex = 2;
            this.showGridBetweenTasksCheckBox.Text = "Grid between tasks";
            this.showGridBetweenTasksCheckBox.UseVisualStyleBackColor = true;
            // 
            // compactModeByDefaultCheckBox
            // 
            this.compactModeByDefaultCheckBox.AccessibleDescription = "Compact view of tasks by default";
            this.compactModeByDefaultCheckBox.AutoSize = true;
            this.compactModeByDefaultCheckBox.Location = new System.Drawing.Point(13, 75);
            this.compactModeByDefaultCheckBox.Name = "compactModeByDefaultCheckBox";
            this.compactModeByDefaultCheckBox.Size = new System.Drawing.Size(182, 17);
            this.compactModeByDefaultCheckBox.TabIndex = 3;
            this.compactModeByDefaultCheckBox.Text = "Compact view of tasks by default";
            this.compactModeByDefaultCheckBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = "All changes require application restart to be applied.";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(178, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Restart to apply changes, please";
            // 
            // RUIPanel
            // 
            this.AccessibleDescription = "User interface options.";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CategoryPath = "Preferences\\UI";
            this.Controls.Add(this.label2);
            this.Controls.Add(this.compactModeByDefaultCheckBox);
            this.Controls.Add(this.showGridBetweenTasksCheckBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.colorSchemeComboBox);
            this.DisplayName = "UI";
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "RUIPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox colorSchemeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox showGridBetweenTasksCheckBox;
        private System.Windows.Forms.CheckBox compactModeByDefaultCheckBox;
        private System.Windows.Forms.Label label2;
    }
}
