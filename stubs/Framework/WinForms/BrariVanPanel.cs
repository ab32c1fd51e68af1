// Stand-in for the BrariVan panel, tab page, tab control pair and small helpers: plain stand-in. User controls with the bind lifecycle the detail window and explorer run.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanPanel : UserControl
    {
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
        private readonly MetadataMap _metadataMap = new MetadataMap();
        private BrariVanForm _parentForm;
        private bool _metadataApplied;
        private bool _bound;

        public BrariVanPanel()
        {
        }

        public BrariVanPanel(BrariVanForm parentBrariVanForm)
        {
            _parentForm = parentBrariVanForm;
        }

        // The form given (or set), else the form the panel sits on.
        public BrariVanForm ParentBrariVanForm
        {
            get { return _parentForm ?? FindForm() as BrariVanForm; }
            set { _parentForm = value; }
        }

        public object ParentEditableObject
        {
            get { return ParentBrariVanForm != null ? ParentBrariVanForm.EditableObject : null; }
        }

        public DBSession ParentDBSession
        {
            get { return ParentBrariVanForm != null ? ParentBrariVanForm.DBSession : null; }
        }

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            _metadataIds.Consolidate();
        }

        public int GetMetadataId(object component)
        {
            return _metadataMap.Get(component, _metadataIds);
        }

        public void SetMetadataId(object component, int metadataId)
        {
            _metadataMap.Set(component, metadataId);
        }

        // Adds the value to the list when no item there has its id.
        public void EnsureValueIsInList(VendorInfoCollection list, VendorInfo value)
        {
            if (list == null || value == null)
            {
                return;
            }
            foreach (VendorInfo item in list)
            {
                if (item != null && item.Id == value.Id)
                {
                    return;
                }
            }
            list.Add(value);
        }

        protected virtual void PreBindPanelToData()
        {
        }

        protected virtual void BindPanelToData()
        {
        }

        protected virtual void PostBindPanelToData()
        {
        }

        protected virtual void BeginApplyMetadata()
        {
        }

        protected virtual void EndApplyMetadata()
        {
        }

        internal void ApplyMetadataCore()
        {
            if (!_metadataApplied)
            {
                _metadataApplied = true;
                BeginApplyMetadata();
                EndApplyMetadata();
            }
        }

        // Runs the bind lifecycle once (the detail window calls it for its panels).
        internal void BindToData()
        {
            if (_bound)
            {
                return;
            }
            _bound = true;
            ApplyMetadataCore();
            PreBindPanelToData();
            BindPanelToData();
            PostBindPanelToData();
        }

        // Panels outside a detail window (explorer panels) bind themselves when they load.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode && !(FindForm() is BrariVanDetailWindow))
            {
                BindToData();
            }
        }
    }

    // A tab page holding one panel, docked.
    public class BrariVanTabPage : TabPage
    {
        public BrariVanTabPage(string name, string label, BrariVanPanel panel, int version)
        {
            Name = name;
            Text = label;
            Version = version;
            Panel = panel;
            if (panel != null)
            {
                panel.Dock = DockStyle.Fill;
                Controls.Add(panel);
            }
        }

        public BrariVanPanel Panel { get; private set; }

        public int Version { get; private set; }

        public string Label
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    public class BrariVanTabControl : TabControl
    {
        public string PreferredTabPageName { get; set; }
    }

    // Two tab controls side by side.
    public class BrariVanTabControlPair : UserControl
    {
        public enum TabControlsPresent
        {
            First,
            Second
        }

        private readonly SplitContainer _split = new SplitContainer();
        private readonly BrariVanTabControl _main = new BrariVanTabControl();
        private readonly BrariVanTabControl _secondary = new BrariVanTabControl();
        private int _mainControlWidthPercentage = 50;

        public BrariVanTabControlPair()
        {
            _main.Dock = DockStyle.Fill;
            _secondary.Dock = DockStyle.Fill;
            _split.Dock = DockStyle.Fill;
            _split.Panel1.Controls.Add(_main);
            _split.Panel2.Controls.Add(_secondary);
            Controls.Add(_split);
        }

        public BrariVanTabControl MainTabControl
        {
            get { return _main; }
        }

        public BrariVanTabControl SecondaryTabControl
        {
            get { return _secondary; }
        }

        public int MainControlWidthPercentage
        {
            get { return _mainControlWidthPercentage; }
            set
            {
                _mainControlWidthPercentage = Math.Max(10, Math.Min(90, value));
                UpdateSplitter();
            }
        }

        public string UserSettingsKey { get; set; }

        public void AddPage(BrariVanTabPage page, TabControlsPresent location)
        {
            BrariVanTabControl target = location == TabControlsPresent.First ? _main : _secondary;
            target.TabPages.Add(page);
            if (page.Name == target.PreferredTabPageName)
            {
                target.SelectedTab = page;
            }
        }

        // Brings the named page to the front of its tab control and returns it (null when absent).
        public BrariVanTabPage FindAndPopPage(string name)
        {
            foreach (BrariVanTabControl control in new[] { _main, _secondary })
            {
                BrariVanTabPage page = control.TabPages[name] as BrariVanTabPage;
                if (page != null)
                {
                    control.SelectedTab = page;
                    return page;
                }
            }
            return null;
        }

        // A drop-down listing the pages; choosing one brings it to the front.
        public ToolStripDropDown GetTabMenu(IContainer container)
        {
            ContextMenuStrip menu = container != null ? new ContextMenuStrip(container) : new ContextMenuStrip();
            menu.Opening += (sender, e) => FillTabMenu(menu);
            FillTabMenu(menu);
            return menu;
        }

        private void FillTabMenu(ContextMenuStrip menu)
        {
            menu.Items.Clear();
            foreach (BrariVanTabControl control in new[] { _main, _secondary })
            {
                foreach (TabPage page in control.TabPages)
                {
                    string name = page.Name;
                    ToolStripMenuItem item = new ToolStripMenuItem(page.Text);
                    item.Name = name;
                    item.Checked = control.SelectedTab == page;
                    item.Click += (sender, e) => FindAndPopPage(name);
                    menu.Items.Add(item);
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateSplitter();
        }

        private void UpdateSplitter()
        {
            int width = _split.Width * _mainControlWidthPercentage / 100;
            if (width > _split.Panel1MinSize && width < _split.Width - _split.Panel2MinSize)
            {
                _split.SplitterDistance = width;
            }
        }
    }

    // Orders the tab indexes of a table layout; a plain flag here.
    public class TableLayoutOrganizer : Component
    {
        public TableLayoutOrganizer(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public bool IsSettingTabIndexes { get; set; }
    }

    // Shows the wait cursor until disposed.
    public sealed class WaitCursor : IDisposable
    {
        private readonly Cursor _previous;

        public WaitCursor()
        {
            _previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = _previous;
        }
    }
}
