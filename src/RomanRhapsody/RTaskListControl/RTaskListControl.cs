using System.Drawing;
using System.Windows.Forms;
using RomanRhapsody.RDataProviders;
using Roman_Rhapsody.Properties;

namespace RomanRhapsody.RTaskListControl
{
    /// <summary>
    /// An RTaskControl row per task of the list, stacked to the control's width; a line between rows
    /// when ShowGridBetweenTasks is set, and the title alone when CompactTaskViewByDefault is set.
    /// </summary>
    public class RTaskListControl : UserControl
    {
        private readonly int gap = Settings.Default.ShowGridBetweenTasks ? 1 : 0;
        private readonly int rowHeight = Settings.Default.CompactTaskViewByDefault ? 23 : 48;
        private RTaskList taskList;
        private RTaskControl selected;

        public ROrgSource Source { get; set; }

        /// <summary>
        /// Makes a row per task; Source must be set first.
        /// </summary>
        public RTaskList TaskList
        {
            get { return taskList; }
            set
            {
                taskList = value;
                Controls.Clear();
                foreach (RTask task in value.Tasks)
                    Controls.Add(new RTaskControl(Source, task, this));
            }
        }

        public RTaskListControl()
        {
            AutoScroll = true;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int y = AutoScrollPosition.Y;
            foreach (Control row in Controls)
            {
                row.SetBounds(0, y, ClientSize.Width, rowHeight);
                y += rowHeight + gap;
            }
            base.OnLayout(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (gap == 0) return;
            foreach (Control row in Controls)
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, row.Bottom, Width, row.Bottom);
        }

        /// <summary>
        /// Selects the clicked row and clears the one selected before. The sender is the row or one
        /// of its labels.
        /// </summary>
        public void RTaskListControl_MouseClick(object sender, MouseEventArgs e)
        {
            RTaskControl row = sender as RTaskControl ?? (RTaskControl)((Control)sender).Parent;
            if (selected != null)
            {
                selected.Selected = false;
                selected.Invalidate();
            }
            selected = row;
            row.Selected = true;
            row.Invalidate();
        }
    }
}
