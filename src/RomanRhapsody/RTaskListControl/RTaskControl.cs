/*
 * Shows one task as a row with an editable title, tags and a rank spinner, and writes each edit
 * straight back through the ROrgSource passed in. The constructor fills the children from an RTask
 * and forwards clicks on the row and its two labels to the owning RTaskListControl's click
 * handler. Painting is staged in an off-screen bitmap that OnResize reallocates: OnPaintBackground
 * and OnPaint both draw into it, and OnPaint then copies it to the screen. The Selected and hover
 * flags decide the fill and border drawn there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RomanRhapsody.RDataProviders;
namespace RomanRhapsody.RTaskListControl
{
    public class RTaskControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private bool selected = false;
        private bool mouseOnControl = false;
        private bool subTask = false;
        /// <summary>
        /// Off-screen image that both paint overrides draw into; OnResize sizes it to the control,
        /// and Dispose releases it.
        /// </summary>
        private Bitmap buffer = null;

        private Roman_Rhapsody.REditControl titleLabel;
        private Roman_Rhapsody.REditControl tagsLabel;
        private NumericUpDown rankEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The bitmap holds GDI resources, so it is released here along with the designer
            // components.
            if (disposing && (buffer != null))
            {
                buffer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rankEdit = new NumericUpDown();
            this.tagsLabel = new Roman_Rhapsody.REditControl();
            this.titleLabel = new Roman_Rhapsody.REditControl();
            ((ISupportInitialize)(this.rankEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // rankEdit
            // 
            this.rankEdit.BorderStyle = BorderStyle.None;
            this.rankEdit.Location = new Point(286, 5);
            this.rankEdit.Name = "rankEdit";
            this.rankEdit.Size = new Size(40, 16);
            this.rankEdit.TabIndex = 2;
            this.rankEdit.TextAlign = HorizontalAlignment.Right;
            this.rankEdit.ValueChanged += new EventHandler(this.rankEdit_ValueChanged);
            // 
            // tagsLabel
            // 
            this.tagsLabel.BorderStyle = BorderStyle.None;
            this.tagsLabel.DetectUrls = false;
            this.tagsLabel.Font = new Font("Microsoft Sans Serif", 8.65F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tagsLabel.ForeColor = SystemColors.ControlText;
            this.tagsLabel.Location = new Point(3, 22);
            this.tagsLabel.MouseOnControl = false;
            this.tagsLabel.Multiline = false;
            this.tagsLabel.Name = "tagsLabel";
            this.tagsLabel.ReadOnly = true;
            this.tagsLabel.ScrollBars = RichTextBoxScrollBars.None;
            this.tagsLabel.Size = new Size(260, 23);
            this.tagsLabel.TabIndex = 1;
            this.tagsLabel.Text = "";
            this.tagsLabel.ContentChanged += new EventHandler(this.tagsLabel_ContentChanged);
            // 
            // titleLabel
            // 
            this.titleLabel.BorderStyle = BorderStyle.None;
            this.titleLabel.DetectUrls = false;
            this.titleLabel.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.ForeColor = SystemColors.ControlText;
            this.titleLabel.Location = new Point(3, 0);
            this.titleLabel.MouseOnControl = false;
            this.titleLabel.Multiline = false;
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.ReadOnly = true;
            this.titleLabel.ScrollBars = RichTextBoxScrollBars.None;
            this.titleLabel.Size = new Size(260, 21);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "";
            this.titleLabel.ContentChanged += new EventHandler(this.titleLabel_ContentChanged);
            // 
            // RTaskControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.rankEdit);
            this.Controls.Add(this.tagsLabel);
            this.Controls.Add(this.titleLabel);
            this.DoubleBuffered = true;
            this.Name = "RTaskControl";
            this.Size = new Size(329, 48);
            this.MouseEnter += new EventHandler(this.RTaskControl_MouseEnter);
            this.MouseLeave += new EventHandler(this.RTaskControl_MouseLeave);
            ((ISupportInitialize)(this.rankEdit)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Acts only when the flag actually changes: it resets the offset, puts the title back at
        /// (3, 4) and keeps the tags row's current Y. Invalidate then repaints the frame, which
        /// also starts at xshift.
        /// </summary>
        public bool SubTask {
            set {
                if (subTask != value) {
                    xshift = 0;
                    titleLabel.Location = new System.Drawing.Point(xshift + 3, 4);
                    tagsLabel.Location = new System.Drawing.Point(xshift + 3,
                      tagsLabel.Location.Y);
                    subTask = value;
                    Invalidate();
                }
            }
            get { return subTask; }
        }

        public bool MouseOnControl
        {
            get { return mouseOnControl; }
        }

        private RTask task;
        public RTask Task {
            set { task = value; }
            get { return task; }
        }

        /// <summary>
        /// Recolours all three children to the system highlight pair, or back to control colours.
        /// The row's own fill is chosen later in OnPaint from this flag.
        /// </summary>
        public bool Selected {
            set
            {
                if (value)
                {
                    titleLabel.ForeColor = SystemColors.HighlightText;
                    titleLabel.BackColor = SystemColors.Highlight;
                    tagsLabel.ForeColor = SystemColors.HighlightText;
                    tagsLabel.BackColor = SystemColors.Highlight;
                    rankEdit.BackColor = SystemColors.Highlight;
                    rankEdit.ForeColor = SystemColors.HighlightText;

                }
                else
                {
                    titleLabel.ForeColor = SystemColors.WindowText;
                    tagsLabel.ForeColor = SystemColors.WindowText;
                    titleLabel.BackColor = SystemColors.Control;
                    tagsLabel.BackColor = SystemColors.Control;
                    rankEdit.BackColor = SystemColors.Control;
                    rankEdit.ForeColor = SystemColors.WindowText;
                }
                selected = value;
            }
            get { return selected; }
        }

        public string Title {
            set { titleLabel.Text = value; }
            get { return titleLabel.Text; }
        }

        public string Tags
        {
            set { tagsLabel.Text = value; }
            get { return tagsLabel.Text; }
        }

        /// <summary>
        /// NumericUpDown keeps a decimal Value, and this control leaves the default bounds of 0 to
        /// 100, so a value outside them throws ArgumentOutOfRangeException.
        /// </summary>
        public short Rank {
            set { rankEdit.Value = value; }
            get { return (short)rankEdit.Value; }
        }

        /// <summary>
        /// Receives every edit made in this row through ModifyTask.
        /// </summary>
        ROrgSource source;

        /// <summary>
        /// Horizontal offset added to the children's X and to the painted frame; it is only ever
        /// set to 0 here.
        /// </summary>
        int xshift;

        public RTaskControl(ROrgSource _source, RTask _task,
          RTaskListControl taskListControl)
        {
            InitializeComponent();
            // The source comes first: setting Rank raises ValueChanged, which stores the rank.
            task = _task;
            source = _source;
            Title = _task.Title;
            Rank = (short)_task.Rank;
            Tags = _task.Tags;
            // The title moves from the designer's Y of 0 down to 4, and the tags move from 22 to
            // 23.
            titleLabel.Location = new System.Drawing.Point(xshift + 3, 4);
            tagsLabel.Location = new System.Drawing.Point(xshift + 3,
              tagsLabel.Location.Y + 1);
            //Activate our event handlers and notify the parent of events:
            this.MouseClick +=
              new System.Windows.Forms.MouseEventHandler(
                taskListControl.RTaskListControl_MouseClick);
            titleLabel.Height = 18;
            tagsLabel.Height = 18;
            // Clicks on both labels, like clicks on the row itself, reach the list's handler;
            // clicks on the rank spinner are not forwarded.
            titleLabel.MouseClick +=
              new System.Windows.Forms.MouseEventHandler(
                taskListControl.RTaskListControl_MouseClick);
            tagsLabel.MouseClick +=
              new System.Windows.Forms.MouseEventHandler(
                taskListControl.RTaskListControl_MouseClick);
            // Every child raises the same enter and leave handlers as the row, so the hover flag
            // is set again when the pointer moves from the row background onto a child.
            titleLabel.MouseEnter +=
              new System.EventHandler(RTaskControl_MouseEnter);
            tagsLabel.MouseEnter +=
              new System.EventHandler(RTaskControl_MouseEnter);
            rankEdit.MouseEnter +=
             new System.EventHandler(RTaskControl_MouseEnter);
            rankEdit.MouseLeave +=
              new System.EventHandler(RTaskControl_MouseLeave);
            titleLabel.MouseLeave +=
             new System.EventHandler(RTaskControl_MouseLeave);
            tagsLabel.MouseLeave +=
              new System.EventHandler(RTaskControl_MouseLeave);
            titleLabel.ForeColor = SystemColors.WindowText;
            // Switches to Calibri two points larger than the designer font: the title goes from
            // 9.25 to 11.25 bold, and the tags from 8.65 to 10.65, both in the title's unit.
            titleLabel.Font = new Font("Calibri", titleLabel.Font.Size + 2, FontStyle.Bold, titleLabel.Font.Unit);
            tagsLabel.Font = new Font("Calibri", tagsLabel.Font.Size + 2, FontStyle.Regular, titleLabel.Font.Unit);
            tagsLabel.ForeColor = SystemColors.WindowText;
            rankEdit.BackColor = SystemColors.Control;
            rankEdit.ForeColor = SystemColors.WindowText;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Children track the width. At 329 pixels the title gets 296, the tags get 197, and
            // the spinner's X is 329 - 40 - 3 = 286, its designer position.
            titleLabel.Width = (int)(0.9 * this.Width);
            tagsLabel.Width = (int)(0.6 * this.Width);
            rankEdit.Location = new Point(this.Width - rankEdit.Width - 3,
                rankEdit.Location.Y);
            // Bitmap rejects a zero width or height, so a collapsed control keeps its previous
            // buffer. The old buffer is disposed before it is replaced.
            if (this.Width > 0 && this.Height > 0)
            {
                if (buffer != null) buffer.Dispose();
                buffer = new Bitmap(this.Width, this.Height);
            }
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Paints the base background into the buffer instead of the screen, keeping the
            // original clip rectangle. The buffer must already exist when painting starts, because
            // OnPaint later copies all of it out.
            Graphics graphics = Graphics.FromImage(buffer);
            PaintEventArgs pea = new PaintEventArgs(graphics, e.ClipRectangle);
            base.OnPaintBackground(pea);
            graphics.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = Graphics.FromImage(buffer);

            Pen p;
            // Filling with the transparent brush leaves the background already in the buffer
            // unchanged, so an unselected row shows the plain control colour. A selected row is
            // flooded with the highlight colour instead.
            if (!Selected)
            {
                p = SystemPens.InactiveBorder;
                graphics.FillRectangle(Brushes.Transparent,
                  xshift+1, 0, (this.ClientSize.Width-xshift), this.ClientSize.Height - 1);
            }
            else
            {
                p = SystemPens.ActiveBorder;
                graphics.FillRectangle(
                    SystemBrushes.Highlight,
                    xshift+1, 0, (this.ClientSize.Width - xshift), this.Height - 1);
            }
            graphics.DrawRectangle(p, xshift, 0, (this.ClientSize.Width - xshift), this.ClientSize.Height - 1);
            // The hover outline is drawn over the normal border in the active border colour.
            if (MouseOnControl)
            {
                graphics.DrawRectangle(SystemPens.ActiveBorder, xshift, 0,
                  (this.ClientSize.Width - xshift), this.ClientSize.Height - 1);
            }
            // Only this single copy reaches the screen, so the whole frame appears in one step.
            e.Graphics.DrawImage(buffer, 0, 0);
            graphics.Dispose();
        }

        private void RTaskControl_MouseEnter(object sender, EventArgs e)
        {
            mouseOnControl = true;
            // Both handlers clear the labels' own MouseOnControl, so the hover state is held by
            // the row alone.
            titleLabel.MouseOnControl = false;
            tagsLabel.MouseOnControl = false;
            // Refresh repaints at once instead of waiting for the next paint message, so the hover
            // border follows the pointer immediately.
            this.Refresh();
        }

        private void RTaskControl_MouseLeave(object sender, EventArgs e)
        {
            mouseOnControl = false;
            titleLabel.MouseOnControl = false;
            tagsLabel.MouseOnControl = false;
            this.Refresh();
        }

        private void titleLabel_ContentChanged(object sender, EventArgs e)
        {
            // Each change handler sends one field to the source; here only the title slot carries
            // a value, and the other text slots are null.
            source.ModifyTask(task, null, titleLabel.Text, null, 100, -1);
        }

        private void rankEdit_ValueChanged(object sender, EventArgs e)
        {
            // The ushort cast holds because the spinner's value cannot leave its default range of
            // 0 to 100.
            source.ModifyTask(task, null, null, null, (ushort)rankEdit.Value, -1);
        }

        private void tagsLabel_ContentChanged(object sender, EventArgs e)
        {
            source.ModifyTask(task, null, null, tagsLabel.Text, 100, -1);
        }
    }
}
