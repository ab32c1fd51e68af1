// Stand-in for the BrariVan attachments control: plain stand-in. Lists the bound attachments, adds files to them and stores them for the entity.
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.Framework.WinForms
{
    public class AttachmentCountChangedEventArgs : EventArgs
    {
        public AttachmentCountChangedEventArgs(int attachmentCount)
        {
            AttachmentCount = attachmentCount;
        }

        public int AttachmentCount { get; private set; }
    }

    // Handles attachment files for the control; no behaviour of its own here.
    public class AttachmentHandler
    {
    }

    public class BrariVanAttachmentsControl : UserControl, IPersistComponentSettings
    {
        private readonly MetadataIdCollection _metadataIds = new MetadataIdCollection();
        private readonly ListBox _list = new ListBox { Name = "attachmentList", Dock = DockStyle.Fill, DisplayMember = "FileName" };
        private AttachmentInfoCollection _attachments;

        // When set, used instead of the open-file dialog to pick a file (tests).
        public static Func<string> FilePicker;

        public event EventHandler<AttachmentCountChangedEventArgs> AttachmentCountChanged;

        public BrariVanAttachmentsControl()
        {
            Button insertButton = new Button { Name = "insertButton", Text = "Add", Dock = DockStyle.Top };
            Button deleteButton = new Button { Name = "deleteButton", Text = "Remove", Dock = DockStyle.Top };
            insertButton.Click += (sender, e) => AddAttachment();
            deleteButton.Click += (sender, e) =>
            {
                AttachmentInfo selected = _list.SelectedItem as AttachmentInfo;
                if (selected != null && _attachments != null)
                {
                    _attachments.Remove(selected);
                }
            };
            Controls.Add(_list);
            Controls.Add(deleteButton);
            Controls.Add(insertButton);
        }

        public AttachmentInfoCollection Attachments
        {
            get { return _attachments; }
            set
            {
                if (_attachments != null)
                {
                    _attachments.ListChanged -= OnAttachmentsChanged;
                }
                _attachments = value;
                if (_attachments != null)
                {
                    _attachments.ListChanged += OnAttachmentsChanged;
                }
                OnAttachmentsChanged(this, null);
            }
        }

        public int AttachmentCount
        {
            get { return _attachments != null ? _attachments.Count : 0; }
        }

        public int EntityId { get; set; }

        public string AttachmentRepository { get; set; }

        public BaseAttachmentType BaseAttachmentType { get; set; }

        public AttachmentHandler AttachmentHandler { get; set; }

        public bool AutoArrange { get; set; }

        public bool TextOnly { get; set; }

        public bool WrapText { get; set; }

        public bool SaveSettings { get; set; }

        public string SettingsKey { get; set; }

        public string UserSettingsKey { get; set; }

        public MetadataIdCollection MetadataIds
        {
            get { return _metadataIds; }
        }

        public void ConsolidateMetadataIds()
        {
            _metadataIds.Consolidate();
        }

        // Picks a file and adds it (name and content) to the bound attachments.
        public void AddAttachment()
        {
            if (_attachments == null)
            {
                return;
            }
            string path = PickFile();
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return;
            }
            _attachments.Add(new AttachmentInfo(Path.GetFileName(path), File.ReadAllBytes(path)));
        }

        // Stores the bound attachments as the entity's attachments.
        public void SynchronizeAttachments()
        {
            if (EntityId <= 0 || _attachments == null)
            {
                return;
            }
            DataStore store = DataStore.Current;
            store.Attachments[EntityId] = _attachments.Select(a => a.Clone()).ToList();
            store.NotifyChanged("Attachments");
        }

        // No settings store: the control keeps its designer layout.
        public void LoadComponentSettings()
        {
        }

        public void SaveComponentSettings()
        {
        }

        public void ResetComponentSettings()
        {
        }

        private static string PickFile()
        {
            if (FilePicker != null)
            {
                return FilePicker();
            }
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void OnAttachmentsChanged(object sender, ListChangedEventArgs e)
        {
            _list.Items.Clear();
            if (_attachments != null)
            {
                _list.Items.AddRange(_attachments.Cast<object>().ToArray());
            }
            EventHandler<AttachmentCountChangedEventArgs> handler = AttachmentCountChanged;
            if (handler != null)
            {
                handler(this, new AttachmentCountChangedEventArgs(AttachmentCount));
            }
        }
    }
}
