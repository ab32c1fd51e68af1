// Stand-in for the administration console: plain stand-in. A tree of the registered configuration panels, the chosen panel, Save and Cancel.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public class AdministrationConsoleForm : BrariVanForm
    {
        private readonly TreeView _tree = new TreeView();
        private readonly Panel _panelHost = new Panel();
        private readonly ImageList _icons = new ImageList();
        private string _pendingPanelName;

        public AdministrationConsoleForm()
        {
            Text = "Administration Console";
            Width = 900;
            Height = 600;

            _tree.Dock = DockStyle.Left;
            _tree.Width = 250;
            _tree.HideSelection = false;
            _tree.ImageList = _icons;
            _tree.AfterSelect += delegate(object sender, TreeViewEventArgs e) { ShowPanel(e.Node.Tag as ConfigurationPanelDescriptor); };

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 35 };
            Button cancelButton = new Button { Text = "Cancel", Name = "cancelButton" };
            cancelButton.Click += delegate { CancelPanel(); };
            Button saveButton = new Button { Text = "Save", Name = "saveButton" };
            saveButton.Click += delegate { SavePanel(); };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(saveButton);

            _panelHost.Dock = DockStyle.Fill;
            _panelHost.AutoScroll = true;
            Controls.Add(_panelHost);
            Controls.Add(_tree);
            Controls.Add(buttons);
        }

        // The open console, or null.
        public static AdministrationConsoleForm Current { get; private set; }

        public IConfigurationPanel CurrentPanel { get; private set; }
        public ConfigurationPanelDescriptor CurrentDescriptor { get; private set; }

        public TreeView Tree
        {
            get { return _tree; }
        }

        // Shows the console (one at a time) and opens the named panel in it.
        public static AdministrationConsoleForm Display(string panelName)
        {
            if (Current == null || Current.IsDisposed)
            {
                Current = new AdministrationConsoleForm();
                Current._pendingPanelName = panelName;
                Current.Show();
            }
            else
            {
                Current.Activate();
                if (!string.IsNullOrEmpty(panelName))
                {
                    Current.OpenPanel(panelName);
                }
            }
            return Current;
        }

        internal static void CloseCurrent()
        {
            if (Current != null && !Current.IsDisposed)
            {
                Current.Close();
            }
            Current = null;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BuildTree();
            if (!string.IsNullOrEmpty(_pendingPanelName))
            {
                OpenPanel(_pendingPanelName);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (Current == this)
            {
                Current = null;
            }
            base.OnFormClosed(e);
        }

        // Lets the modules register their panels afresh, then lists every descriptor.
        public void BuildTree()
        {
            AdministrationAddIn addIn = AdministrationAddIn.Instance;
            addIn.ConfigurationPanelDescriptors[AdministrationConfigurationPanelFactory.ModuleRoot].ChildConfigurationPanelDescriptors.Clear();
            addIn.AdministrationModule.Events.OnAdministrationConsoleLoad(this);

            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            _icons.Images.Clear();
            AddNodes(_tree.Nodes, addIn.RootConfigurationPanelDescriptors);
            _tree.ExpandAll();
            _tree.EndUpdate();
        }

        private void AddNodes(TreeNodeCollection nodes, IEnumerable<ConfigurationPanelDescriptor> descriptors)
        {
            foreach (ConfigurationPanelDescriptor descriptor in descriptors)
            {
                TreeNode node = nodes.Add(descriptor.PanelName, descriptor.Title);
                node.Tag = descriptor;
                if (descriptor.SmallIcon != null)
                {
                    _icons.Images.Add(descriptor.PanelName, descriptor.SmallIcon);
                    node.ImageKey = descriptor.PanelName;
                    node.SelectedImageKey = descriptor.PanelName;
                }
                AddNodes(node.Nodes, descriptor.ChildConfigurationPanelDescriptors);
            }
        }

        // Selects the named panel in the tree and shows it; null when no such panel is registered.
        public IConfigurationPanel OpenPanel(string panelName)
        {
            TreeNode[] found = _tree.Nodes.Find(panelName, true);
            if (found.Length == 0)
            {
                return null;
            }
            if (_tree.SelectedNode == found[0])
            {
                ShowPanel((ConfigurationPanelDescriptor)found[0].Tag);
            }
            else
            {
                _tree.SelectedNode = found[0];
            }
            return CurrentPanel;
        }

        private void ShowPanel(ConfigurationPanelDescriptor descriptor)
        {
            if (descriptor == null)
            {
                return;
            }
            Control old = CurrentPanel as Control;
            CurrentPanel = null;
            _panelHost.Controls.Clear();
            if (old != null)
            {
                old.Dispose();
            }

            CurrentDescriptor = descriptor;
            CurrentPanel = descriptor.Factory.GetPanel(descriptor);
            LandingConfigurationPanel landing = CurrentPanel as LandingConfigurationPanel;
            if (landing != null)
            {
                landing.ChildPanelRequested += delegate(object sender, ConfigurationPanelDescriptorEventArgs e) { OpenPanel(e.Descriptor.PanelName); };
            }
            Control control = CurrentPanel as Control;
            if (control != null)
            {
                control.Dock = DockStyle.Fill;
                _panelHost.Controls.Add(control);
                BrariVanConfigurationPanel configurationPanel = control as BrariVanConfigurationPanel;
                if (configurationPanel != null)
                {
                    configurationPanel.BindToData();
                }
            }
        }

        // Like a click on Save, first commits the edits of the panel's controls to their bindings.
        public void SavePanel()
        {
            if (CurrentPanel != null)
            {
                ValidateChildren();
                CurrentPanel.Save();
            }
        }

        public void CancelPanel()
        {
            if (CurrentPanel != null)
            {
                CurrentPanel.Cancel();
            }
        }
    }
}
