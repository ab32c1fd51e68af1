/*
 * Edits a purchase order's bill-to, ship-to and shipping comment text through three labeled memos
 * stacked in a one-column table. Two binding sources carry the data: the billing one feeds the
 * bill-to memo, and the shipping one feeds both the ship-to and shipping-information memos.
 * PreBindPanelToData stores the purchase order, and BindPanelToData must follow it because it
 * reads that stored order to point both sources at its billing and shipping objects.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    using BrariVan.Core.BOM.Purchasing;

    /// <summary>
    /// This is a purchase order shipping and billing information edit.
    /// It is the actual control for this information. It binds the
    /// bill to, ship to and shipping information fields of the
    /// purchase order being edited.
    /// It is recommended that this control be used on a form.
    /// </summary>
    public class PurchaseOrderShippingAndBillingPanel : BrariVanPanel
    {
        // Members

        protected PurchaseOrder _purchaseOrder;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private BrariVanLabeledMemo billToMemo;
        private BrariVanLabeledMemo shipToMemo;
        private BrariVanLabeledMemo shippingInformationMemo;
        private TableLayoutOrganizer tableLayoutOrganizer;
        /// <summary>
        /// Starts out typed to PurchaseOrderBillingInfo so the BillTo binding resolves before a
        /// real object is assigned.
        /// </summary>
        private BindingSource purchaseOrderBillingInfoBindingSource;
        /// <summary>
        /// Shared by two memos, which bind its ShipTo and Comment properties.
        /// </summary>
        private BindingSource purchaseOrderShippingInfoBindingSource;

        // Constructors and Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public PurchaseOrderShippingAndBillingPanel()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same setup as the default constructor, but the base receives the parent form.
        /// </summary>
        public PurchaseOrderShippingAndBillingPanel(BrariVanForm parentBrariVanForm)
            : base(parentBrariVanForm)
        {
            InitializeComponent();
        }

        // Method definitions

        /// <summary>
        /// This is used to prepare the components before various
        /// graphical elements are bound to the new data.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            // Call the base first
            base.PreBindPanelToData();

            // The cast gives null when the parent object is not a PurchaseOrder, so
            // BindPanelToData requires a PurchaseOrder parent.
            _purchaseOrder = ParentEditableObject as PurchaseOrder;
        }

        /// <summary>
        /// This method binds the panel to the billing and shipping
        /// information of the purchase order.
        /// </summary>
        protected override void BindPanelToData()
        {
            // Call the base first
            base.BindPanelToData();

            // Replacing the type-only data source with live objects makes the memos show and edit
            // the order's values.
            purchaseOrderBillingInfoBindingSource.DataSource = _purchaseOrder.BillingInformation;
            purchaseOrderShippingInfoBindingSource.DataSource = _purchaseOrder.ShippingInformation;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the binding sources and layout organizer, which were created with this
                // container.
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            MetadataLeaf billToMemoMetadata = new MetadataLeaf();
            MetadataLeaf shipToMemoMetadata = new MetadataLeaf();
            MetadataLeaf shippingInformationMemoMetadata = new MetadataLeaf();
            billToMemo = new BrariVanLabeledMemo();
            shipToMemo = new BrariVanLabeledMemo();
            shippingInformationMemo = new BrariVanLabeledMemo();
            tableLayoutPanel = new TableLayoutPanel();
            tableLayoutOrganizer = new TableLayoutOrganizer(components);
            purchaseOrderBillingInfoBindingSource = new BindingSource(components);
            purchaseOrderShippingInfoBindingSource = new BindingSource(components);
            tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)purchaseOrderBillingInfoBindingSource).BeginInit();
            ((ISupportInitialize)purchaseOrderShippingInfoBindingSource).BeginInit();
            SuspendLayout();
            // 
            // billToMemo
            // 
            billToMemo.AutoSize = true;
            billToMemo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            billToMemo.AutoValidate = AutoValidate.EnableAllowFocusChange;
            billToMemo.Caption = "Bill To:";
            billToMemo.DataBindings.Add(new Binding("Text", purchaseOrderBillingInfoBindingSource, "BillTo", true));
            billToMemo.Dock = DockStyle.Fill;
            billToMemo.ErrorIconAlignment = ErrorIconAlignment.TopRight;
            billToMemo.FormKey = null;
            billToMemo.HasPaddingForErrorIcon = true;
            billToMemo.Location = new Point(0, 0);
            billToMemo.Margin = new Padding(0);
            billToMemo.Name = "billToMemo";
            billToMemo.Size = new Size(280, 100);
            billToMemo.TabIndex = 0;
            // 
            // shipToMemo
            // 
            shipToMemo.AutoSize = true;
            shipToMemo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            shipToMemo.AutoValidate = AutoValidate.EnableAllowFocusChange;
            shipToMemo.Caption = "Ship To:";
            shipToMemo.DataBindings.Add(new Binding("Text", purchaseOrderShippingInfoBindingSource, "ShipTo", true));
            shipToMemo.Dock = DockStyle.Fill;
            shipToMemo.ErrorIconAlignment = ErrorIconAlignment.TopRight;
            shipToMemo.FormKey = null;
            shipToMemo.HasPaddingForErrorIcon = true;
            shipToMemo.Location = new Point(0, 110);
            shipToMemo.Margin = new Padding(0, 10, 0, 0);
            shipToMemo.Name = "shipToMemo";
            shipToMemo.Size = new Size(280, 100);
            shipToMemo.TabIndex = 1;
            // 
            // shippingInformationMemo
            // 
            shippingInformationMemo.AutoSize = true;
            shippingInformationMemo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            shippingInformationMemo.AutoValidate = AutoValidate.EnableAllowFocusChange;
            shippingInformationMemo.Caption = "Shipping Information:";
            shippingInformationMemo.DataBindings.Add(new Binding("Text", purchaseOrderShippingInfoBindingSource, "Comment", true));
            shippingInformationMemo.Dock = DockStyle.Fill;
            shippingInformationMemo.ErrorIconAlignment = ErrorIconAlignment.TopRight;
            shippingInformationMemo.FormKey = null;
            shippingInformationMemo.HasPaddingForErrorIcon = true;
            shippingInformationMemo.Location = new Point(0, 220);
            shippingInformationMemo.Margin = new Padding(0, 10, 0, 0);
            shippingInformationMemo.Name = "shippingInformationMemo";
            shippingInformationMemo.Size = new Size(280, 60);
            shippingInformationMemo.TabIndex = 2;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(billToMemo, 0, 0);
            tableLayoutPanel.Controls.Add(shipToMemo, 0, 1);
            tableLayoutPanel.Controls.Add(shippingInformationMemo, 0, 2);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(10, 10);
            tableLayoutPanel.Margin = new Padding(0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Size = new Size(280, 280);
            tableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // purchaseOrderBillingInfoBindingSource
            // 
            purchaseOrderBillingInfoBindingSource.DataSource = typeof(PurchaseOrderBillingInfo);
            // 
            // purchaseOrderShippingInfoBindingSource
            // 
            purchaseOrderShippingInfoBindingSource.DataSource = typeof(PurchaseOrderShippingInfo);
            // 
            // PurchaseOrderShippingAndBillingPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            billToMemoMetadata.ComponentName = "BrariVanLabeledMemo";
            billToMemoMetadata.Id = 2950;
            billToMemoMetadata.ThisComponent = billToMemo;
            shipToMemoMetadata.ComponentName = "BrariVanLabeledMemo";
            shipToMemoMetadata.Id = 2951;
            shipToMemoMetadata.ThisComponent = shipToMemo;
            shippingInformationMemoMetadata.ComponentName = "BrariVanLabeledMemo";
            shippingInformationMemoMetadata.Id = 2952;
            shippingInformationMemoMetadata.ThisComponent = shippingInformationMemo;
            MetadataIds.Add(billToMemoMetadata);
            MetadataIds.Add(shipToMemoMetadata);
            MetadataIds.Add(shippingInformationMemoMetadata);
            Name = "PurchaseOrderShippingAndBillingPanel";
            Padding = new Padding(10);
            Size = new Size(300, 300);
            ConsolidateMetadataIds();
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ((ISupportInitialize)purchaseOrderBillingInfoBindingSource).EndInit();
            ((ISupportInitialize)purchaseOrderShippingInfoBindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
