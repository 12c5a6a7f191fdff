using System;
using System.Windows.Forms;

namespace Roman_Rhapsody
{
    /// <summary>
    /// A read-only rich text box whose text the user edits in place: a double-click starts an edit,
    /// Enter or leaving the field ends it. ContentChanged is raised when an edit ends with changed
    /// text, never when code sets Text.
    /// </summary>
    public class REditControl : RichTextBox
    {
        private string textBeforeEdit;

        public bool MouseOnControl { get; set; }

        public event EventHandler ContentChanged;

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            textBeforeEdit = Text;
            ReadOnly = false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                EndEdit();
            }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            EndEdit();
            base.OnLeave(e);
        }

        private void EndEdit()
        {
            if (ReadOnly) return;
            ReadOnly = true;
            if (Text != textBeforeEdit && ContentChanged != null) ContentChanged(this, EventArgs.Empty);
        }
    }
}
