/*
 * Builds the main window: a Tools menu and a DockPanel. It connects the database file in the local
 * application-data folder and shows the Lists window with that source. It then restores the list
 * windows saved in OpenWindows.xml. OpenDocument and the restore add windows to openContainers,
 * and FormClosed removes them. On closing, each remaining window is written back with its dock
 * state. The Options dialog copies the chosen values into Settings and saves them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using GLib.Options;
using OptionsFormDemo;
using Roman_Rhapsody.Properties;
using RomanRhapsody.RDataProviders;
using WeifenLuo.WinFormsUI.Docking;

namespace Roman_Rhapsody
{
    /// <summary>
    /// The main window: the Lists window and a document window per open task list in one DockPanel.
    /// Its database file and the list of open windows live in the user's local application-data
    /// folder, beside the settings.
    /// </summary>
    public class RRMainForm : Form
    {
        /// <summary>
        /// Shared by the load in the constructor and the save in OnFormClosing, so both use the
        /// same RMetaContainerWrapper[] root.
        /// </summary>
        private static readonly XmlSerializer windowsSerializer = new XmlSerializer(typeof(RMetaContainerWrapper[]));

        /// <summary>
        /// The DockPanel of the newest main window, to which RMetaContainer attaches.
        /// </summary>
        internal static DockPanel MainDockPanel;

        private DockPanel dockPanel = new DockPanel();
        private ListsExplorerForm listsExplorer;
        /// <summary>
        /// The windows to save at closing.
        /// </summary>
        private List<RMetaContainer> openContainers = new List<RMetaContainer>();
        private string windowsFile;

        public RRMainForm()
        {
            Text = "Task organizer";
            ClientSize = new Size(900, 600);
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem tools = new ToolStripMenuItem("&Tools");
            tools.DropDownItems.Add("&Options...", null, optionsMenuItem_Click);
            menu.Items.Add(tools);
            dockPanel.Dock = DockStyle.Fill;
            // Document windows are docked contents of the panel rather than MDI children.
            dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            dockPanel.Theme = new PlainDockTheme();
            // The panel is added before the menu. WinForms docks the last-added control first, so
            // the menu takes the top and the Fill panel takes the rest.
            Controls.Add(dockPanel);
            Controls.Add(menu);
            MainMenuStrip = menu;
            // Set before any RMetaContainer is made, because its constructor reads MainDockPanel.
            MainDockPanel = dockPanel;

            // CreateDirectory does nothing when the folder already exists.
            string dataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Roman_Rhapsody");
            Directory.CreateDirectory(dataFolder);
            windowsFile = Path.Combine(dataFolder, "OpenWindows.xml");
            RMssqlceOrgSource source = new RMssqlceOrgSource(Path.Combine(dataFolder, "Tasks.sdf"));
            // Lists are loaded before the source is handed to the Lists window.
            source.Connect();
            listsExplorer = new ListsExplorerForm(this);
            listsExplorer.Show(dockPanel);
            listsExplorer.AddOrgSource(source);

            // On a first start there is nothing to restore.
            if (!File.Exists(windowsFile)) return;
            using (StreamReader reader = new StreamReader(windowsFile))
                foreach (RMetaContainerWrapper wrapper in (RMetaContainerWrapper[])windowsSerializer.Deserialize(reader))
                {
                    // Init runs only after MainForm is set.
                    wrapper.MainForm = this;
                    try
                    {
                        wrapper.Init();
                        // Only windows that Init actually made are tracked for saving.
                        if (wrapper.MetaContainer != null) openContainers.Add(wrapper.MetaContainer);
                    }
                    catch (NullReferenceException ex)
                    {
                        // Its list was removed after the window was saved.
                        Console.WriteLine(ex);
                    }
                }
        }

        public void OpenDocument(ROrgSource source, RTaskList list)
        {
            RMetaContainer container = new RMetaContainer(list);
            // Attached before the window is shown, so closing it removes it from openContainers.
            container.FormClosed += RMetaContainer_FormClosed;
            container.OpenContent(source, list);
            openContainers.Add(container);
        }

        public void RMetaContainer_FormClosed(object sender, FormClosedEventArgs e)
        {
            openContainers.Remove((RMetaContainer)sender);
        }

        /// <summary>
        /// Keeps the open list windows with their dock states for the next start.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            List<RMetaContainerWrapper> wrappers = new List<RMetaContainerWrapper>();
            foreach (RMetaContainer container in openContainers)
            {
                RMetaContainerWrapper wrapper = new RMetaContainerWrapper(container);
                // The current dock state is taken, so a window moved to a side comes back there
                // next start.
                wrapper.DockState = container.DockState;
                wrappers.Add(wrapper);
            }
            // The file is overwritten. With no windows open, an empty array is written, and the
            // next start restores nothing.
            using (StreamWriter writer = new StreamWriter(windowsFile))
                windowsSerializer.Serialize(writer, wrappers.ToArray());
            // Runs after saving, so the file is already written even if the close is then
            // cancelled.
            base.OnFormClosing(e);
        }

        private void optionsMenuItem_Click(object sender, EventArgs e)
        {
            RGeneralPanel general = new RGeneralPanel();
            general.StartPageAddress = Settings.Default.StartPageAddress;
            general.ShowStartPageOnStart = Settings.Default.ShowStartPageOnStart;
            RUIPanel ui = new RUIPanel();
            using (OptionsForm options = new OptionsForm(general, ui))
            {
                // Cancel or closing the dialog leaves every setting unchanged.
                if (options.ShowDialog(this) != DialogResult.OK) return;
                Settings.Default.StartPageAddress = general.StartPageAddress;
                Settings.Default.ShowStartPageOnStart = general.ShowStartPageOnStart;
                // ColorScheme is one-based and ColorsProperties subtracts 1. Combo index 0 is
                // stored as 1 and gives the first colours; index 3 is stored as 4, the default.
                Settings.Default.ColorScheme = ui.ColorSchemeIndex + 1;
                Settings.Default.ShowGridBetweenTasks = ui.ShowGridBetweenTasks;
                Settings.Default.CompactTaskViewByDefault = ui.CompactModeByDefault;
                // RTaskListControl reads the grid and compact settings in its field initializers.
                // Only list controls made after this use the new values.
                Settings.Default.Save();
            }
        }
    }
}
