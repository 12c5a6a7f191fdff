using System.Windows.Forms;
using RomanRhapsody.RDataProviders;
using RomanRhapsody.RTaskListControl;
using WeifenLuo.WinFormsUI.Docking;

namespace Roman_Rhapsody
{
    /// <summary>
    /// The document window of one task list.
    /// </summary>
    public class RMetaContainer : DockContent
    {
        private RTaskListControl taskListControl = new RTaskListControl();

        public RTaskListControl TaskListControl
        {
            get { return taskListControl; }
        }

        public RMetaContainer(RTaskList list)
        {
            Text = list.Title;
            TabText = list.Title;
            ShowHint = DockState.Document;
            taskListControl.Dock = DockStyle.Fill;
            Controls.Add(taskListControl);
            // RMetaContainerWrapper.Init sets DockState before OpenContent, which needs a DockPanel.
            DockPanel = RRMainForm.MainDockPanel;
        }

        /// <summary>
        /// Fills the window with the list's tasks and shows it in its dock state, or as a document.
        /// </summary>
        public void OpenContent(ROrgSource source, RTaskList list)
        {
            taskListControl.Source = source;
            taskListControl.TaskList = list;
            Show(DockPanel);
        }
    }
}
