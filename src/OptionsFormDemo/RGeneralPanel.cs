/*
 * Exposes the General options panel's start page address and startup check box as properties that
 * read and write the controls directly, keeping no state of their own.
 */
using System.Windows.Forms;
using GLib.Options;

namespace OptionsFormDemo
{
    public partial class RGeneralPanel : OptionsPanel
    {
        public string StartPageAddress
        {
            get { return startPageAddress.Text; }
            set { startPageAddress.Text = value; }
        }

        public bool ShowStartPageOnStart
        {
            get { return showStartPageOnStart.Checked ; }
            set { showStartPageOnStart.Checked = value; }
        }

        public RGeneralPanel()
        {
            InitializeComponent();
        }
    }
}
