/*
 * Holds what is needed to reopen a docked task list window: its dock state, source and list id.
 * One constructor captures these from a live RMetaContainer, and the parameterless one serves
 * deserialization, after which MainForm must be set and Init called.
 */
using RomanRhapsody.RDataProviders;
using System.Windows.Forms;
using Roman_Rhapsody;
using WeifenLuo.WinFormsUI.Docking;
using System.Xml.Serialization;

namespace Roman_Rhapsody
{
    public class RMetaContainerWrapper
    {
        public DockState DockState;

        private RMetaContainer _metaContainer;

        public RMetaContainer MetaContainer
        {
            get { return _metaContainer; }
        }
        
        private ulong _taskListId;

        private RRMainForm _mainForm;
        [XmlIgnore]
        public RRMainForm MainForm
        {
            get { return _mainForm; }
            set { _mainForm = value; }
        }

        private RMssqlceOrgSource _source;

        public RMssqlceOrgSource Source
        {
            get { return _source; }
            set { _source = value; }
        }
        

        public ulong TaskListId
        {
            get { return _taskListId; }
            set { _taskListId = value; }
        }

        public RMetaContainerWrapper(RMetaContainer metaContainer)
        {
            
            _metaContainer = metaContainer;
            // The cast requires an RMssqlceOrgSource; any other source type throws here.
            _source = (RMssqlceOrgSource)metaContainer.TaskListControl.Source;
            _taskListId = metaContainer.TaskListControl.TaskList.Id;
        }

        public RMetaContainerWrapper()
        {
            // for Deserializer
        }

        public void Init()
        {
            // Without a source nothing is rebuilt and MetaContainer stays null.
            if (_source == null) return;
            RTaskList list = _source.TaskListById(_taskListId);

            this._metaContainer = new RMetaContainer(list);
            // MainForm must be set first, since the closed handler comes from it.
            _metaContainer.FormClosed += new FormClosedEventHandler(_mainForm.RMetaContainer_FormClosed);
            _metaContainer.DockState = DockState;
            _metaContainer.OpenContent(_source, list);
        }
    }

}
