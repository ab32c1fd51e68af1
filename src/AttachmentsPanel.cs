/*
 * Shows and manages the file attachments of the purchase order that belongs to the parent form.
 * The constructor builds the child controls and takes the order from ParentEditableObject.
 * BindPanelToData then points the attachments control at the order's id, repository and attachment
 * type, gives it a new handler, and makes the order the binding source's data. That binding feeds
 * the control's Attachments property. The attachment count and its change event pass straight
 * through to the inner control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// A specialized BrariVanPanel for <see cref="PurchaseOrder"/>s that displays 
    /// and manages the attachments.
    /// </summary>
    public class AttachmentsPanel : BrariVanPanel
    {
        #region Fields
        /// <summary>
        /// Set once in the constructor by casting ParentEditableObject, which throws
        /// InvalidCastException if the parent object is not a PurchaseOrder.
        /// </summary>
        private PurchaseOrder _purchaseOrder;

        private System.ComponentModel.IContainer components;
        private BrariVanAttachmentsControl attachmentsControl;
        private TableLayoutOrganizer tableLayoutOrganizer1;
        private BindingSource purchaseOrderBindingSource;
        #endregion

        #region Properties
        public int AttachmentCount
        {
            get { return this.attachmentsControl.AttachmentCount; }
        }
        #endregion

        #region Public Events

        /// <summary>
        /// Subscriptions are attached directly to the inner control's event, so this panel never
        /// raises the event itself.
        /// </summary>
        public event EventHandler<AttachmentCountChangedEventArgs> AttachmentCountChanged
        {
            add { this.attachmentsControl.AttachmentCountChanged += value; }
            remove { this.attachmentsControl.AttachmentCountChanged -= value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Creates and initializes a new instance of the <see cref="AttachmentsPanel"/> class.
        /// </summary>
        /// <param name="parentBrariVanForm">The parent BrariVan Form that this Panel belongs to.</param>
        public AttachmentsPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            this.InitializeComponent();
            _purchaseOrder = (PurchaseOrder)this.ParentEditableObject;
        }
        #endregion

        protected override void BindPanelToData()
        {
            using (new WaitCursor())
            {
                this.attachmentsControl.EntityId = this._purchaseOrder.Id;
                this.attachmentsControl.AttachmentRepository = "PurchaseOrderRepository";
                // Replaces the Asset type that InitializeComponent assigns.
                this.attachmentsControl.BaseAttachmentType = BrariVan.Core.BOM.Common.BaseAttachmentType.PurchaseOrder;
                this.attachmentsControl.AttachmentHandler = new AttachmentHandler();
                // Replaces the designer's typeof(Asset) data source, so the Attachments binding
                // now reads the order's own Attachments.
                this.purchaseOrderBindingSource.DataSource = _purchaseOrder;
            }
        }

        public void SynchronizeAttachments()
        {
            EnsureAttachmentControlEntityIdIsSet();
            // Within this class, the handler is only assigned in BindPanelToData, so calling this
            // before binding only updates the entity id.
            if (this.attachmentsControl.AttachmentHandler != null)
            {
                this.attachmentsControl.SynchronizeAttachments();
            }
        }

        private void EnsureAttachmentControlEntityIdIsSet()
        {
            // The id is read again on each sync, so the control uses the order's current Id rather
            // than the value captured at bind time.
            this.attachmentsControl.EntityId = this._purchaseOrder.Id;
        }

        public void AddAttachment()
        {
            this.attachmentsControl.AddAttachment();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Several values set here are overwritten in BindPanelToData: the Asset attachment type
        /// and the typeof(Asset) data source. Saved settings are loaded under the key
        /// "BrariVanAttachmentsControl" before EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MetadataLeaf insertButtonMetadata = new MetadataLeaf();
            MetadataLeaf deleteButtonMetadata = new MetadataLeaf();
            MetadataContainer attachmentsControlMetadata = new MetadataContainer();
            this.attachmentsControl = new BrariVanAttachmentsControl();
            this.purchaseOrderBindingSource = new BindingSource(this.components);
            this.tableLayoutOrganizer1 = new TableLayoutOrganizer(this.components);
            ((ISupportInitialize)(this.purchaseOrderBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // attachmentsControl
            // 
            this.attachmentsControl.AutoArrange = true;
            this.attachmentsControl.BaseAttachmentType = BrariVan.Core.BOM.Common.BaseAttachmentType.Asset;
            this.attachmentsControl.DataBindings.Add(new Binding("Attachments", this.purchaseOrderBindingSource, "Attachments", true));
            this.attachmentsControl.Dock = DockStyle.Fill;
            this.attachmentsControl.Location = new System.Drawing.Point(0, 0);
            this.attachmentsControl.Margin = new Padding(0, 0, 5, 0);
            insertButtonMetadata.ComponentName = "insertButton";
            insertButtonMetadata.Id = 1414;
            deleteButtonMetadata.ComponentName = "deleteButton";
            deleteButtonMetadata.Id = 1415;
            this.attachmentsControl.MetadataIds.Add(insertButtonMetadata);
            this.attachmentsControl.MetadataIds.Add(deleteButtonMetadata);
            this.attachmentsControl.Name = "attachmentsControl";
            this.attachmentsControl.SaveSettings = true;
            this.attachmentsControl.SettingsKey = "BrariVanAttachmentsControl";
            this.attachmentsControl.Size = new System.Drawing.Size(407, 308);
            this.attachmentsControl.TabIndex = 0;
            this.attachmentsControl.TextOnly = true;
            this.attachmentsControl.UserSettingsKey = "BrariVanAttachmentsControl";
            this.attachmentsControl.WrapText = true;
            this.attachmentsControl.ConsolidateMetadataIds();
            // 
            // purchaseOrderBindingSource
            // 
            this.purchaseOrderBindingSource.DataSource = typeof(BrariVan.Core.BOM.Inventory.Asset);
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // AttachmentsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.attachmentsControl);
            attachmentsControlMetadata.ComponentName = "BrariVanAttachmentsControl";
            attachmentsControlMetadata.MetadataIds.Add(insertButtonMetadata);
            attachmentsControlMetadata.MetadataIds.Add(deleteButtonMetadata);
            attachmentsControlMetadata.ThisComponent = this.attachmentsControl;
            this.MetadataIds.Add(attachmentsControlMetadata);
            this.Name = "AttachmentsPanel";
            this.Size = new System.Drawing.Size(407, 308);
            this.ConsolidateMetadataIds();
            ((System.Configuration.IPersistComponentSettings)(this.attachmentsControl)).LoadComponentSettings();
            ((ISupportInitialize)(this.purchaseOrderBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
