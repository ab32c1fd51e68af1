/*
 * Shows and edits the vendor part of a purchase order: a vendor combo box plus address, contact,
 * phone and fax boxes, each bound through a binding source to the order's vendor information. The
 * base panel drives binding in three steps. PreBindPanelToData takes the order and wires the
 * vendor create and edit commands. BindPanelToData fills the combo from the cached vendor list and
 * points the binding sources at the order's parts, and PostBindPanelToData reattaches the
 * selection handler. Picking a vendor loads the full vendor from the database and copies its
 * contact details and payment terms into the order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public class PurchaseOrderVendorInformationPanel : BrariVanPanel
    {
        /// <summary>
        /// The combo's SelectedItem is bound in InitializeComponent to the Vendor property of the
        /// vendor-info binding source, with updates pushed on property change rather than on
        /// validation.
        /// </summary>
        protected const string ComboBoxBoundPropertyName = "SelectedItem";
        protected const string VendorInfoDisplayPropertyName = "Name";
        protected const string VendorPropertyName = "Vendor";

        /// <summary>
        /// Set in PreBindPanelToData from the parent editable object; later steps dereference it
        /// without checks, so a parent that is not a PurchaseOrder leaves it null.
        /// </summary>
        private PurchaseOrder _purchaseOrder;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabeledComboBox vendorComboBox;
        private BrariVanLabeledTextBox phoneTextBox;
        private BrariVanLabeledTextBox faxTextBox;
        private BrariVanLabeledTextBox contactTextBox;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private BrariVanLabeledTextBox addressTextBox1;
        private BrariVanTextBox addressTextBox2;
        private BrariVanTextBox addressTextBox3;
        private BindingSource purchaseOrderBindingSource;
        private BindingSource addressContactBindingSource;
        private BindingSource phoneContactBindingSource;
        private BindingSource faxContactBindingSource;
        private BindingSource purchaseOrderVendorInfoBindingSource;

        public PurchaseOrderVendorInformationPanel()
        {
            InitializeComponent();
        }

        public PurchaseOrderVendorInformationPanel(BrariVanForm parentBrariVanForm) : base(parentBrariVanForm)
        {            
            InitializeComponent();
        }

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();

            // InitializeComponent already attached this handler, so it is detached here. The
            // DataSource and binding changes in BindPanelToData then cannot fire it and overwrite
            // the order's stored vendor details. PostBindPanelToData attaches it again.
            vendorComboBox.SelectedIndexChanged -= new EventHandler(vendorComboBox_SelectedIndexChanged);

            _purchaseOrder = ParentEditableObject as PurchaseOrder;

            AdministrationModule administrationModule = AdministrationAddIn.Instance.AdministrationModule;

            vendorComboBox.CreateEntityCommand = (CreateEntityCommand)administrationModule.Commands["NewVendor"];
            vendorComboBox.EditEntityCommand = (OpenLookupTableEntityCommand)administrationModule.Commands["OpenVendor"];

            vendorComboBox.AddOnTheFlySecurableOperation = AdministrationSecurableOperations.AddOnTheFlyVendor;
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            vendorComboBox.DisplayMember = VendorInfoDisplayPropertyName;

            VendorInfoCollection vendorInfos = AdministrationAddIn.Instance.DataCache.VendorInfos;

            EnsureValueIsInList(vendorInfos, _purchaseOrder.VendorInformation.Vendor);	// Entered again because of changes which may have been made by other users.

            // Sorts by name only when the cached list supports sorting; otherwise the combo keeps
            // the cache's order.
            if (vendorInfos.SupportsSorting)
                vendorInfos.ApplySort(VendorInfoDisplayPropertyName, ListSortDirection.Ascending);

            vendorComboBox.DataSource = vendorInfos;

            // These assignments replace the type-only data sources set in InitializeComponent, so
            // the bound text boxes now read and write the live order's vendor info, address, phone
            // and fax objects.
            purchaseOrderBindingSource.DataSource = _purchaseOrder;
            purchaseOrderVendorInfoBindingSource.DataSource = _purchaseOrder.VendorInformation;
            addressContactBindingSource.DataSource = _purchaseOrder.VendorInformation.Address;
            phoneContactBindingSource.DataSource = _purchaseOrder.VendorInformation.Phone;
            faxContactBindingSource.DataSource = _purchaseOrder.VendorInformation.Fax;
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            vendorComboBox.SelectedIndexChanged += new EventHandler(vendorComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Overwrites the order's address lines, contact, phone, fax and payment terms with the
        /// loaded vendor's values, discarding anything typed. A null vendor blanks all seven
        /// fields.
        /// </summary>
        private void UpdateVendorInformationFields(Vendor vendor)
        {
            if (vendor != null)
            {
                _purchaseOrder.VendorInformation.Address.Line1 = vendor.ContactInfo.Address.Line1;
                _purchaseOrder.VendorInformation.Address.Line2 = vendor.ContactInfo.Address.Line2;
                _purchaseOrder.VendorInformation.Address.Line3 = vendor.ContactInfo.Address.Line3;
                
                _purchaseOrder.VendorInformation.Contact = vendor.ContactInfo.ContactName;                                                                                                    
                _purchaseOrder.VendorInformation.Fax.Number = vendor.ContactInfo.Fax.Number;
                _purchaseOrder.VendorInformation.Phone.Number = vendor.ContactInfo.Phone.Number;
                _purchaseOrder.BillingInformation.PaymentTerms = vendor.Terms;
            }
            else
            {
                _purchaseOrder.VendorInformation.Address.Line1 = string.Empty;
                _purchaseOrder.VendorInformation.Address.Line2 = string.Empty;
                _purchaseOrder.VendorInformation.Address.Line3 = string.Empty;
                _purchaseOrder.VendorInformation.Contact = string.Empty;
                _purchaseOrder.VendorInformation.Fax.Number = string.Empty;
                _purchaseOrder.VendorInformation.Phone.Number = string.Empty;
                _purchaseOrder.BillingInformation.PaymentTerms = string.Empty;
            }
        }

        /// <summary>
        /// Choosing the null list item leaves both locals null, so the order's vendor is cleared
        /// and its fields blanked. If GetVendor throws, the finally block still stores the chosen
        /// vendor info but blanks its details, and the exception propagates.
        /// </summary>
        private void vendorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {                                    
            VendorInfo selectedVendorInfo = null;
            Vendor selectedVendor = null;

            object selectedObject = vendorComboBox.SelectedItem;
            
            try
            {
                if (selectedObject != vendorComboBox.NullListItem)
                {
                    selectedVendorInfo = (VendorInfo)selectedObject;

                    if (selectedVendorInfo != null)
                    {
                        // The connection is scoped to the single vendor lookup and released right
                        // after it.
                        using (ParentDBSession.Connect())
                        {
                            selectedVendor = AdministrationAddIn.Instance.AdministrationModule.Service.GetVendor(ParentDBSession, selectedVendorInfo.Id);
                        }
                    }
                }

            }
            finally
            {
                _purchaseOrder.VendorInformation.Vendor = selectedVendorInfo;
                UpdateVendorInformationFields(selectedVendor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the binding sources and the table layout organizer
            // created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column, seven-row table. The vendor, address and contact editors span both
        /// columns, while phone and fax share row 5. The binding sources start with types only, and
        /// each of the seven editors is registered with a metadata id before ConsolidateMetadataIds
        /// runs.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            MetadataLeaf vendorComboBoxMetadata = new MetadataLeaf();
            MetadataLeaf phoneTextBoxMetadata = new MetadataLeaf();
            MetadataLeaf contactTextBoxMetadata = new MetadataLeaf();
            MetadataLeaf addressTextBox1Metadata = new MetadataLeaf();
            MetadataLeaf addressTextBox2Metadata = new MetadataLeaf();
            MetadataLeaf addressTextBox3Metadata = new MetadataLeaf();
            MetadataLeaf faxTextBoxMetadata = new MetadataLeaf();
            vendorComboBox = new BrariVanLabeledComboBox();
            purchaseOrderVendorInfoBindingSource = new BindingSource(components);
            phoneTextBox = new BrariVanLabeledTextBox();
            phoneContactBindingSource = new BindingSource(components);
            contactTextBox = new BrariVanLabeledTextBox();
            addressTextBox1 = new BrariVanLabeledTextBox();
            addressContactBindingSource = new BindingSource(components);
            addressTextBox2 = new BrariVanTextBox();
            addressTextBox3 = new BrariVanTextBox();
            faxTextBox = new BrariVanLabeledTextBox();
            faxContactBindingSource = new BindingSource(components);
            purchaseOrderBindingSource = new BindingSource(components);
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutOrganizer = new TableLayoutOrganizer(components);
            ((ISupportInitialize)purchaseOrderVendorInfoBindingSource).BeginInit();
            ((ISupportInitialize)phoneContactBindingSource).BeginInit();
            ((ISupportInitialize)addressContactBindingSource).BeginInit();
            ((ISupportInitialize)faxContactBindingSource).BeginInit();
            ((ISupportInitialize)purchaseOrderBindingSource).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // vendorComboBox
            // 
            vendorComboBox.AutoSize = true;
            vendorComboBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            vendorComboBox.AutoValidate = AutoValidate.EnableAllowFocusChange;
            vendorComboBox.Caption = "Vendor:";
            tableLayoutPanel1.SetColumnSpan(vendorComboBox, 2);
            vendorComboBox.DataBindings.Add(new Binding(ComboBoxBoundPropertyName, purchaseOrderVendorInfoBindingSource, VendorPropertyName, true, DataSourceUpdateMode.OnPropertyChanged));
            vendorComboBox.DataSource = null;
            vendorComboBox.Dock = DockStyle.Fill;
            vendorComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            vendorComboBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            vendorComboBox.FormKey = null;
            vendorComboBox.HasPaddingForErrorIcon = true;
            vendorComboBox.IsHyperLink = true;
            vendorComboBox.Location = new Point(0, 0);
            vendorComboBox.Margin = new Padding(0);
            vendorComboBox.Name = "vendorComboBox";
            vendorComboBox.Size = new Size(387, 36);
            vendorComboBox.TabIndex = 0;
            vendorComboBox.SelectedIndexChanged += new EventHandler(vendorComboBox_SelectedIndexChanged);
            // 
            // purchaseOrderVendorInfoBindingSource
            // 
            purchaseOrderVendorInfoBindingSource.DataSource = typeof(PurchaseOrderVendorInfo);
            // 
            // phoneTextBox
            // 
            phoneTextBox.AutoSize = true;
            phoneTextBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            phoneTextBox.AutoValidate = AutoValidate.EnableAllowFocusChange;
            phoneTextBox.Caption = "Phone:";
            phoneTextBox.DataBindings.Add(new Binding("Text", phoneContactBindingSource, "Number", true, DataSourceUpdateMode.OnValidation, ""));
            phoneTextBox.Dock = DockStyle.Fill;
            phoneTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            phoneTextBox.FormKey = null;
            phoneTextBox.HasPaddingForErrorIcon = true;
            phoneTextBox.Location = new Point(0, 180);
            phoneTextBox.Margin = new Padding(0, 10, 0, 0);
            phoneTextBox.Name = "phoneTextBox";
            phoneTextBox.Size = new Size(193, 35);
            phoneTextBox.TabIndex = 5;
            // 
            // phoneContactBindingSource
            // 
            phoneContactBindingSource.DataSource = typeof(PhoneContact);
            // 
            // contactTextBox
            // 
            contactTextBox.AutoSize = true;
            contactTextBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            contactTextBox.AutoValidate = AutoValidate.EnableAllowFocusChange;
            contactTextBox.Caption = "Contact:";
            tableLayoutPanel1.SetColumnSpan(contactTextBox, 2);
            contactTextBox.DataBindings.Add(new Binding("Text", purchaseOrderVendorInfoBindingSource, "Contact", true, DataSourceUpdateMode.OnValidation, ""));
            contactTextBox.Dock = DockStyle.Fill;
            contactTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            contactTextBox.FormKey = null;
            contactTextBox.HasPaddingForErrorIcon = true;
            contactTextBox.Location = new Point(0, 135);
            contactTextBox.Margin = new Padding(0, 10, 0, 0);
            contactTextBox.Name = "contactTextBox";
            contactTextBox.Size = new Size(387, 35);
            contactTextBox.TabIndex = 4;
            // 
            // addressTextBox1
            // 
            addressTextBox1.AutoValidate = AutoValidate.EnableAllowFocusChange;
            addressTextBox1.Caption = "Address:";
            tableLayoutPanel1.SetColumnSpan(addressTextBox1, 2);
            addressTextBox1.DataBindings.Add(new Binding("Text", addressContactBindingSource, "Line1", true, DataSourceUpdateMode.OnValidation, ""));
            addressTextBox1.Dock = DockStyle.Fill;
            addressTextBox1.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            addressTextBox1.FormKey = null;
            addressTextBox1.HasPaddingForErrorIcon = true;
            addressTextBox1.Location = new Point(0, 46);
            addressTextBox1.Margin = new Padding(0, 10, 0, 0);
            addressTextBox1.Name = "addressTextBox1";
            addressTextBox1.Size = new Size(387, 35);
            addressTextBox1.TabIndex = 1;
            // 
            // addressContactBindingSource
            // 
            addressContactBindingSource.DataSource = typeof(AddressContact);
            // 
            // addressTextBox2
            // 
            addressTextBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(addressTextBox2, 2);
            addressTextBox2.DataBindings.Add(new Binding("Text", addressContactBindingSource, "Line2", true));
            addressTextBox2.Location = new Point(0, 83);
            addressTextBox2.Margin = new Padding(0, 2, 20, 0);
            addressTextBox2.Name = "addressTextBox2";
            addressTextBox2.Size = new Size(367, 20);
            addressTextBox2.TabIndex = 2;
            // 
            // addressTextBox3
            // 
            addressTextBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(addressTextBox3, 2);
            addressTextBox3.DataBindings.Add(new Binding("Text", addressContactBindingSource, "Line3", true));
            addressTextBox3.Location = new Point(0, 105);
            addressTextBox3.Margin = new Padding(0, 2, 20, 0);
            addressTextBox3.Name = "addressTextBox3";
            addressTextBox3.Size = new Size(367, 20);
            addressTextBox3.TabIndex = 3;
            // 
            // faxTextBox
            // 
            faxTextBox.AutoSize = true;
            faxTextBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            faxTextBox.AutoValidate = AutoValidate.EnableAllowFocusChange;
            faxTextBox.Caption = "Fax:";
            faxTextBox.DataBindings.Add(new Binding("Text", faxContactBindingSource, "Number", true, DataSourceUpdateMode.OnValidation, ""));
            faxTextBox.Dock = DockStyle.Fill;
            faxTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            faxTextBox.FormKey = null;
            faxTextBox.HasPaddingForErrorIcon = true;
            faxTextBox.Location = new Point(193, 180);
            faxTextBox.Margin = new Padding(0, 10, 0, 0);
            faxTextBox.Name = "faxTextBox";
            faxTextBox.Size = new Size(194, 35);
            faxTextBox.TabIndex = 6;
            // 
            // faxContactBindingSource
            // 
            faxContactBindingSource.DataSource = typeof(FaxContact);
            // 
            // purchaseOrderBindingSource
            // 
            purchaseOrderBindingSource.DataSource = typeof(PurchaseOrder);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(vendorComboBox, 0, 0);
            tableLayoutPanel1.Controls.Add(phoneTextBox, 0, 5);
            tableLayoutPanel1.Controls.Add(contactTextBox, 0, 4);
            tableLayoutPanel1.Controls.Add(addressTextBox1, 0, 1);
            tableLayoutPanel1.Controls.Add(addressTextBox2, 0, 2);
            tableLayoutPanel1.Controls.Add(addressTextBox3, 0, 3);
            tableLayoutPanel1.Controls.Add(faxTextBox, 1, 5);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(10, 10);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(387, 398);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // PurchaseOrderVendorInformationPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(0);
            vendorComboBoxMetadata.ComponentName = "BrariVanLabeledComboBox";
            vendorComboBoxMetadata.Id = 2940;
            vendorComboBoxMetadata.ThisComponent = vendorComboBox;
            phoneTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            phoneTextBoxMetadata.Id = 2945;
            phoneTextBoxMetadata.ThisComponent = phoneTextBox;
            contactTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            contactTextBoxMetadata.Id = 2944;
            contactTextBoxMetadata.ThisComponent = contactTextBox;
            addressTextBox1Metadata.ComponentName = "BrariVanLabeledTextBox";
            addressTextBox1Metadata.Id = 2941;
            addressTextBox1Metadata.ThisComponent = addressTextBox1;
            addressTextBox2Metadata.ComponentName = "addressTextBox2";
            addressTextBox2Metadata.Id = 2942;
            addressTextBox2Metadata.ThisComponent = addressTextBox2;
            addressTextBox3Metadata.ComponentName = "addressTextBox3";
            addressTextBox3Metadata.Id = 2943;
            addressTextBox3Metadata.ThisComponent = addressTextBox3;
            faxTextBoxMetadata.ComponentName = "BrariVanLabeledTextBox";
            faxTextBoxMetadata.Id = 2946;
            faxTextBoxMetadata.ThisComponent = faxTextBox;
            MetadataIds.Add(vendorComboBoxMetadata);
            MetadataIds.Add(phoneTextBoxMetadata);
            MetadataIds.Add(contactTextBoxMetadata);
            MetadataIds.Add(addressTextBox1Metadata);
            MetadataIds.Add(addressTextBox2Metadata);
            MetadataIds.Add(addressTextBox3Metadata);
            MetadataIds.Add(faxTextBoxMetadata);
            Name = "PurchaseOrderVendorInformationPanel";
            Padding = new Padding(10);
            Size = new Size(407, 418);
            ConsolidateMetadataIds();
            ((ISupportInitialize)purchaseOrderVendorInfoBindingSource).EndInit();
            ((ISupportInitialize)phoneContactBindingSource).EndInit();
            ((ISupportInitialize)addressContactBindingSource).EndInit();
            ((ISupportInitialize)faxContactBindingSource).EndInit();
            ((ISupportInitialize)purchaseOrderBindingSource).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }

}
