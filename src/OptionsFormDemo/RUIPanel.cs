/*
 * Exposes the UI options panel's color scheme list and two check boxes as properties that read and
 * write the controls directly. The constructor then loads their starting values from the
 * application's saved settings.
 */
using System.Windows.Forms;
using GLib.Options;

namespace OptionsFormDemo
{
    public partial class RUIPanel : OptionsPanel
    {
        public int ColorSchemeIndex
        {
            get { return colorSchemeComboBox.SelectedIndex; }
            set { colorSchemeComboBox.SelectedIndex = value; }
        }

        public bool ShowGridBetweenTasks
        {
            get { return showGridBetweenTasksCheckBox.Checked; }
            set { showGridBetweenTasksCheckBox.Checked = value; }
        }

        public bool CompactModeByDefault
        {
            get { return compactModeByDefaultCheckBox.Checked; }
            set { compactModeByDefaultCheckBox.Checked = value; }
        }


        public RUIPanel()
        {
            InitializeComponent();
            // The saved scheme number is one-based and the combo index zero-based, so a stored 1
            // selects the first entry, and a stored 0 gives -1, which leaves nothing selected.
            colorSchemeComboBox.SelectedIndex = Roman_Rhapsody.Properties.Settings.Default.ColorScheme-1;
            showGridBetweenTasksCheckBox.Checked = Roman_Rhapsody.Properties.Settings.Default.ShowGridBetweenTasks;
            compactModeByDefaultCheckBox.Checked = Roman_Rhapsody.Properties.Settings.Default.CompactTaskViewByDefault;
            
        }
    }
}
