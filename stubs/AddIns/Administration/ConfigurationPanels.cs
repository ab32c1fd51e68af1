// Stand-in for the administration add-in's configuration panel model: working replacement. Descriptors, factories and the panel bases the administration console shows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Administration
{
    public interface IConfigurationPanel
    {
        string Name { get; }
        void Save();
        void Cancel();
    }

    public enum ConfigurationPanelChangeType
    {
        Change,
        FieldData,
        DataModified,
        Save,
        SaveCommitted,
        DataSaved
    }

    public abstract class ConfigurationPanelFactory
    {
        public abstract IConfigurationPanel GetPanel(ConfigurationPanelDescriptor configurationPanelDescriptor);
    }

    public class ConfigurationPanelDescriptor
    {
        private readonly int _titleMetadataId;
        private readonly List<ConfigurationPanelDescriptor> _children = new List<ConfigurationPanelDescriptor>();

        public ConfigurationPanelDescriptor(ConfigurationPanelFactory factory, string panelName, int titleMetadataId, Icon smallIcon)
        {
            Factory = factory;
            PanelName = panelName;
            _titleMetadataId = titleMetadataId;
            SmallIcon = smallIcon;
        }

        public ConfigurationPanelFactory Factory { get; private set; }
        public string PanelName { get; private set; }
        public Icon SmallIcon { get; private set; }

        // No table of texts: a metadata id reads as "#id" through the localizer.
        public string Title
        {
            get
            {
                if (_titleMetadataId < 0)
                {
                    return PanelName;
                }
                AdministrationAddIn addIn = AdministrationAddIn.Instance;
                return addIn != null ? addIn.Localizer.GetLabelLocalized(_titleMetadataId) : "#" + _titleMetadataId;
            }
        }

        public List<ConfigurationPanelDescriptor> ChildConfigurationPanelDescriptors
        {
            get { return _children; }
        }
    }

    public class ConfigurationPanelChangedEventArgs : EventArgs
    {
        public ConfigurationPanelChangedEventArgs(ConfigurationPanelChangeType changeType)
        {
            ChangeType = changeType;
        }

        public ConfigurationPanelChangeType ChangeType { get; private set; }
    }

    // Base of the panels that bind a configuration: binds once when loaded and tracks IsDirty.
    public class BrariVanConfigurationPanel : UserControl
    {
        protected Image _largeImage;
        protected Icon _smallIcon;
        protected int _helpContextId;
        protected string _title;

        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
        private bool _bound;

        public event EventHandler<ConfigurationPanelChangedEventArgs> PanelChanged;

        public bool IsDirty { get; private set; }

        // Metadata leaves of the designer; kept only (no texts are applied).
        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            _metadataIds.Consolidate();
        }

        // Binds the panel to its data; runs once, from OnLoad or when a caller needs it earlier.
        public void BindToData()
        {
            if (_bound)
            {
                return;
            }
            _bound = true;
            PreBindPanelToData();
            BindPanelToData();
            PostBindPanelToData();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindToData();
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

        protected void DoPanelChanged(ConfigurationPanelChangeType changeType)
        {
            switch (changeType)
            {
                case ConfigurationPanelChangeType.Save:
                case ConfigurationPanelChangeType.SaveCommitted:
                case ConfigurationPanelChangeType.DataSaved:
                    IsDirty = false;
                    break;
                default:
                    IsDirty = true;
                    break;
            }
            EventHandler<ConfigurationPanelChangedEventArgs> handler = PanelChanged;
            if (handler != null)
            {
                handler(this, new ConfigurationPanelChangedEventArgs(changeType));
            }
        }
    }

    // A panel that introduces a group: title, texts, image and a link per child panel.
    public class LandingConfigurationPanel : UserControl, IConfigurationPanel
    {
        private readonly List<ConfigurationPanelDescriptor> _children;

        public LandingConfigurationPanel(string panelName, string title, int helpContextId, string text, string text2,
                                         Bitmap largeImage, Icon smallIcon, List<ConfigurationPanelDescriptor> children)
        {
            Name = panelName;
            Title = title;
            SmallIcon = smallIcon;
            _children = children ?? new List<ConfigurationPanelDescriptor>();

            FlowLayoutPanel layout = new FlowLayoutPanel();
            layout.Dock = DockStyle.Fill;
            layout.FlowDirection = FlowDirection.TopDown;
            layout.WrapContents = false;
            layout.AutoScroll = true;
            if (largeImage != null)
            {
                layout.Controls.Add(new PictureBox { Image = largeImage, SizeMode = PictureBoxSizeMode.AutoSize });
            }
            Label titleLabel = new Label { Text = title, AutoSize = true };
            titleLabel.Font = new Font(Font, FontStyle.Bold);
            layout.Controls.Add(titleLabel);
            layout.Controls.Add(new Label { Text = text, AutoSize = true, Name = "textLabel" });
            layout.Controls.Add(new Label { Text = text2, AutoSize = true, Name = "text2Label" });
            foreach (ConfigurationPanelDescriptor child in _children)
            {
                LinkLabel link = new LinkLabel { Text = child.Title, AutoSize = true, Name = child.PanelName, Tag = child };
                link.LinkClicked += delegate { OpenChild((ConfigurationPanelDescriptor)link.Tag); };
                layout.Controls.Add(link);
            }
            Controls.Add(layout);
        }

        // Raised when a child link is clicked; the administration console opens that panel.
        public event EventHandler<ConfigurationPanelDescriptorEventArgs> ChildPanelRequested;

        public string Title { get; private set; }
        public Icon SmallIcon { get; private set; }

        public IList<ConfigurationPanelDescriptor> ChildDescriptors
        {
            get { return _children; }
        }

        public void OpenChild(ConfigurationPanelDescriptor child)
        {
            EventHandler<ConfigurationPanelDescriptorEventArgs> handler = ChildPanelRequested;
            if (handler != null)
            {
                handler(this, new ConfigurationPanelDescriptorEventArgs(child));
            }
        }

        public void Save()
        {
        }

        public void Cancel()
        {
        }
    }

    public class ConfigurationPanelDescriptorEventArgs : EventArgs
    {
        public ConfigurationPanelDescriptorEventArgs(ConfigurationPanelDescriptor descriptor)
        {
            Descriptor = descriptor;
        }

        public ConfigurationPanelDescriptor Descriptor { get; private set; }
    }

    // The folder a report is printed to: the store setting "PrintOutput.<reportKey>".
    public class PrintOutputBaseConfigurationPanel : UserControl, IConfigurationPanel
    {
        private readonly TextBox _folderTextBox;

        public PrintOutputBaseConfigurationPanel(string panelName, string moduleTypeName, string reportKey, int descriptionMetadataId)
        {
            Name = panelName;
            ModuleTypeName = moduleTypeName;
            ReportKey = reportKey;

            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            AdministrationAddIn addIn = AdministrationAddIn.Instance;
            string description = addIn != null ? addIn.Localizer.GetLabelLocalized(descriptionMetadataId) : "#" + descriptionMetadataId;
            Label descriptionLabel = new Label { Text = description, AutoSize = true };
            layout.Controls.Add(descriptionLabel, 0, 0);
            layout.SetColumnSpan(descriptionLabel, 2);
            layout.Controls.Add(new Label { Text = "Output folder for " + reportKey + ":", AutoSize = true }, 0, 1);
            _folderTextBox = new TextBox { Name = "outputFolderTextBox", Width = 300, Text = ReportingModule.GetConfiguredOutputFolder(reportKey) };
            layout.Controls.Add(_folderTextBox, 1, 1);
            Controls.Add(layout);
        }

        public static Icon PrintOutputIcon
        {
            get { return SystemIcons.Application; }
        }

        public string ModuleTypeName { get; private set; }
        public string ReportKey { get; private set; }

        // The folder as typed; empty means the default (BRARIVAN_REPORT_FOLDER, else the temp folder).
        public string OutputFolder
        {
            get { return _folderTextBox.Text; }
            set { _folderTextBox.Text = value; }
        }

        public void Save()
        {
            ReportingModule.SetConfiguredOutputFolder(ReportKey, OutputFolder.Trim());
        }

        public void Cancel()
        {
            OutputFolder = ReportingModule.GetConfiguredOutputFolder(ReportKey);
        }
    }
}
