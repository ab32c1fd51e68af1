// Stand-in for the BrariVan menus, tool strips, navigation bar items and toolbar management: plain stand-in. Windows Forms strips that observe commands and are placed in a ToolStripContainer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using DevExpress.XtraNavBar;

namespace BrariVan.Application.Framework.WinForms
{
    public class BrariVanMenuStrip : MenuStrip
    {
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }
    }

    public class BrariVanStatusStrip : StatusStrip
    {
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }
    }

    public class BrariVanToolStripStatusLabel : ToolStripStatusLabel
    {
    }

    public class BrariVanContextMenuStrip : ContextMenuStrip
    {
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();

        public BrariVanContextMenuStrip(IContainer container)
            : base(container)
        {
        }

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }
    }

    public class BrariVanToolStrip : ToolStrip, ISupportInitialize, IPersistComponentSettings
    {
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public int ToolStripMetadataId { get; set; }

        public bool SaveSettings { get; set; }

        public string SettingsKey { get; set; }

        // No settings store: the strip keeps its designer layout.
        public void LoadComponentSettings()
        {
        }

        public void SaveComponentSettings()
        {
        }

        public void ResetComponentSettings()
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BrariVanToolStripMenuItem : ToolStripMenuItem, ICommandObserver
    {
        public BrariVanToolStripMenuItem()
        {
        }

        // Mnemonics stay as the texts give them.
        public void AutomaticallyAssignReusableMnemonics(object mnemonics)
        {
        }
    }

    public class BrariVanToolStripButton : ToolStripButton, ICommandObserver
    {
        public int Version { get; set; }
    }

    public class BrariVanToolStripSplitButton : ToolStripSplitButton, ICommandObserver, IPersistComponentSettings
    {
        public bool SaveSettings { get; set; }

        public string SettingsKey { get; set; }

        public void LoadComponentSettings()
        {
        }

        public void SaveComponentSettings()
        {
        }

        public void ResetComponentSettings()
        {
        }

        // Mono's split button does not click its default item as .NET's does.
        protected override void OnButtonClick(EventArgs e)
        {
            base.OnButtonClick(e);
            if (DefaultItem != null && Type.GetType("Mono.Runtime") != null)
            {
                DefaultItem.PerformClick();
            }
        }
    }

    public class BrariVanNavBarItem : NavBarItem, ICommandObserver
    {
    }

    public class BrariVanNavBarGroup : NavBarGroup
    {
    }

    // A user control owning one tool strip, which the toolbar manager places in a container.
    public abstract class BrariVanToolStripPanel : UserControl
    {
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();

        public abstract BrariVanToolStrip ToolStrip { get; }

        public bool IsMetadataApplied { get; protected set; }

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            _metadataIds.Consolidate();
        }

        // Takes the strip out of whatever container it was placed in.
        public void CleanupPanelResources()
        {
            BrariVanToolStrip strip = ToolStrip;
            if (strip != null && strip.Parent != null && strip.Parent != this)
            {
                strip.Parent.Controls.Remove(strip);
            }
        }

        protected virtual void ApplyMetadata()
        {
        }

        internal void EnsureMetadataApplied()
        {
            ApplyMetadata();
        }
    }

    // A strip with a search text box and a Search button opening the module search dialog.
    public class BrariVanSearchToolStripPanel : BrariVanToolStripPanel
    {
        private readonly BrariVanToolStrip _toolStrip = new BrariVanToolStrip();
        private readonly ToolStripTextBox _searchTextBox = new SearchTextBox { Name = "searchTextBox" };

        public BrariVanSearchToolStripPanel(string settingsKey)
        {
            ToolStripButton searchButton = new ToolStripButton("Search") { Name = "searchButton" };
            searchButton.Click += (sender, e) => Search();
            _searchTextBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                    Search();
                }
            };
            _toolStrip.Name = "searchToolStrip";
            _toolStrip.Text = "Search";
            _toolStrip.Dock = DockStyle.None;
            _toolStrip.SettingsKey = settingsKey;
            _toolStrip.Items.AddRange(new ToolStripItem[] { _searchTextBox, searchButton });
            Controls.Add(_toolStrip);
        }

        public override BrariVanToolStrip ToolStrip
        {
            get { return _toolStrip; }
        }

        public EntitySearchItem SelectedEntitySearchItem { get; set; }

        private void Search()
        {
            if (SelectedEntitySearchItem == null)
            {
                return;
            }
            ModuleSearchDialog dialog = new ModuleSearchDialog();
            dialog.EntitySearchItem = SelectedEntitySearchItem;
            dialog.SearchText = _searchTextBox.Text;
            dialog.Show();
        }

        // Mono lays a tool strip text box out at its preferred width, which is 0: it asks for the
        // box's own size. Mono's host also disposes its text box when finalized (as the client
        // ends), which fails: only a real Dispose disposes it.
        private sealed class SearchTextBox : ToolStripTextBox
        {
            public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize)
            {
                return Control.Size;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    base.Dispose(true);
                }
            }
        }
    }

    // Places the strips of tool strip panels in a ToolStripContainer and lists them in a menu.
    public class ToolbarManager : IDisposable
    {
        private readonly ToolStripContainer _container;
        private readonly List<ToolStrip> _strips = new List<ToolStrip>();
        private readonly Dictionary<ToolStrip, bool> _shown = new Dictionary<ToolStrip, bool>();

        public ToolbarManager(ToolStripContainer container)
        {
            _container = container;
        }

        public void BuildToolbar(BrariVanToolStripPanel standardPanel, BrariVanSearchToolStripPanel searchPanel)
        {
            foreach (BrariVanToolStripPanel panel in new[] { standardPanel, searchPanel })
            {
                if (panel == null || panel.ToolStrip == null)
                {
                    continue;
                }
                panel.EnsureMetadataApplied();
                ToolStrip strip = panel.ToolStrip;
                if (!_strips.Contains(strip))
                {
                    _strips.Add(strip);
                }
                if (!_shown.ContainsKey(strip))
                {
                    _shown[strip] = true;
                }
                if (_container != null && strip.Parent != _container.TopToolStripPanel)
                {
                    _container.TopToolStripPanel.Controls.Add(strip);
                }
                strip.Visible = _shown[strip];
            }
        }

        public void BuildToolbar(ToolStripMenuItem toolbarsMenuItem, BrariVanToolStripPanel standardPanel, BrariVanSearchToolStripPanel searchPanel)
        {
            BuildToolbar(standardPanel, searchPanel);
            BuildViewToolbarsMenu(toolbarsMenuItem);
        }

        // One check item per strip; choosing it shows or hides the strip.
        public void BuildViewToolbarsMenu(ToolStripMenuItem toolbarsMenuItem)
        {
            if (toolbarsMenuItem == null)
            {
                return;
            }
            toolbarsMenuItem.DropDownItems.Clear();
            foreach (ToolStrip strip in _strips)
            {
                ToolStrip current = strip;
                ToolStripMenuItem item = new ToolStripMenuItem(string.IsNullOrEmpty(strip.Text) ? strip.Name : strip.Text);
                item.Name = strip.Name + "MenuItem";
                item.Checked = _shown[strip];
                item.Click += (sender, e) =>
                {
                    _shown[current] = !_shown[current];
                    current.Visible = _shown[current];
                    item.Checked = _shown[current];
                };
                toolbarsMenuItem.DropDownItems.Add(item);
            }
        }

        public void CleanUp()
        {
            foreach (ToolStrip strip in _strips)
            {
                if (strip.Parent != null)
                {
                    strip.Parent.Controls.Remove(strip);
                }
            }
            _strips.Clear();
        }

        public void Dispose()
        {
            CleanUp();
        }
    }
}
