/*
 * Header panel for a purchase order detail form, showing a requestor lookup, an order date and a
 * PO number side by side in a three-column table. Its three binding overrides depend on each other
 * in order: pre-bind sets up the requestor lookup and captures the purchase order, bind points the
 * binding source at that order and registers the duplicate-number validator, and post-bind wires
 * the requestor handler and shows the current requestor. The date and number move through data
 * binding, while the requestor is copied by hand in both directions. On validation, the number is
 * checked against the database for duplicates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Localizer = BrariVan.Core.Localization.Localizer;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public class PurchaseOrderDetailHeaderPanel : BrariVanPanel
    {
        public const int PONumberNotUniqueErrorMessageId = 3882;

        private PurchaseOrder _purchaseOrder = null;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private UserSearchGridLookUpEdit requestorSearchControl;
        private BrariVanLabeledDateTimePicker dateOrderedDateTimePicker;
        private BrariVanLabeledTextBox poNumberTextBox;
        private TableLayoutOrganizer tableLayoutOrganizer;
        private BindingSource purchaseOrderBindingSource;

        private string _defaultRequestorSearchControlTooltip = null;
        /// <summary>
        /// Computed at most once: null means not yet looked up, and an empty string records that no
        /// localized tooltip exists, so the lookup is not repeated.
        /// </summary>
        private string DefaultRequestorSearchControlTooltip
        {
            get
            {
                if (_defaultRequestorSearchControlTooltip == null)
                {
                    _defaultRequestorSearchControlTooltip = String.Empty;
                    int metadataId = GetMetadataId(requestorSearchControl);
                    string tooltip = PurchasingAddIn.Instance.Localizer.GetLocalizedString(
                        metadataId, BrariVan.Core.Localization.LocalizerDataType.ToolTip);
                    if (!String.IsNullOrEmpty(tooltip))
                    {
                        _defaultRequestorSearchControlTooltip = tooltip;
                    }
                }
                return _defaultRequestorSearchControlTooltip;
            }
        }

        public PurchaseOrderDetailHeaderPanel()
        {
            InitializeComponent();
        }

        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();
            SetUpRequestorSearchControl();
            // The as-cast gives null when the parent object is not a PurchaseOrder, and every
            // later use guards against that; BindPanelToData relies on this field already being
            // set.
            _purchaseOrder = ParentEditableObject as PurchaseOrder;
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();
            purchaseOrderBindingSource.DataSource = _purchaseOrder;
            ValidatorManager.RegisterCustomValidator(ParentBrariVanForm, poNumberTextBox, PONumberNotUniqueErrorMessageId,
                                                     duplicatePoNumberValidator_Validating);
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            // Subscribed only after binding, by which point _purchaseOrder is set.
            requestorSearchControl.EditValueChanged += requestorSearchControl_EditValueChanged;
            SetRequestorSearchControlValue();
        }

        private bool IsPONumberADuplicate(string purchaseOrderNumber)
        {
            PurchaseOrderCollection purchaseOrders;
            // The connection is held only for the lookup query.
            using (ParentDBSession.Connect())
            {
                purchaseOrders = PurchasingAddIn.Instance.PurchasingModule.Service.GetPurchaseOrderByNumber(
                    ParentDBSession, purchaseOrderNumber);
            }
            bool isDuplicate = false;
            // Zero matches means unique. One match is allowed only if it is the order being
            // edited: when editing Id 5, a single match with Id 5 gives false and a match with Id
            // 7 gives true. Two or more matches are always a duplicate.
            switch (purchaseOrders.Count)
            {
                case 0:
                    isDuplicate = false;
                    break;
                case 1:
                    isDuplicate = _purchaseOrder == null || _purchaseOrder.Id != purchaseOrders[0].Id;
                    break;
                default:
                    isDuplicate = true;
                    break;
            }
            return isDuplicate;
        }

        private void SetUpRequestorSearchControl()
        {
            ParentBrariVanForm.SetToolTip(requestorSearchControl, DefaultRequestorSearchControlTooltip);
            requestorSearchControl.EntitySearchItem = AdministrationSearchItems.RequestorEntitySearchItem;
            requestorSearchControl.HelpContextId = 2009;
        }

        void requestorSearchControl_EditValueChanged(object sender, EventArgs e)
        {
            if (_purchaseOrder != null)
            {
                UserInfo selectedRequestedBy = requestorSearchControl.SelectedItem as UserInfo;
                // Only a UserInfo selection is written back, so clearing the lookup leaves the
                // order's previous requestor in place.
                if (selectedRequestedBy != null)
                {
                    _purchaseOrder.RequestedBy = selectedRequestedBy;
                }
            }
        }

        private void SetRequestorSearchControlValue()
        {
            // A requestor whose FullName is empty is treated as absent, and the lookup is cleared.
            if (_purchaseOrder != null && _purchaseOrder.RequestedBy != null && !String.IsNullOrEmpty(_purchaseOrder.RequestedBy.FullName))
            {
                requestorSearchControl.SelectedItem = _purchaseOrder.RequestedBy;
            }
            else
            {
                requestorSearchControl.Clear();
            }
        }

        void duplicatePoNumberValidator_Validating(object sender, ValidatingCancelEventArgs e)
        {
            // Empty numbers skip the database query, and a unique number leaves the validation
            // status untouched.
            if (!String.IsNullOrEmpty(poNumberTextBox.Text))
            {
                if (IsPONumberADuplicate(poNumberTextBox.Text))
                {
                    e.ValidationStatus = ControlValidationStatus.Error;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the binding source and the layout organizer created in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The binding source starts out typed to PurchaseOrder until BindPanelToData assigns the
        /// instance. The PO number writes back to Number only on validation, and each control gets
        /// a metadata entry through MetadataIds.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            MetadataLeaf requestorMetadata = new MetadataLeaf();
            MetadataLeaf dateOrderedMetadata = new MetadataLeaf();
            MetadataLeaf poNumberMetadata = new MetadataLeaf();
            requestorSearchControl = new UserSearchGridLookUpEdit();
            purchaseOrderBindingSource = new BindingSource(components);
            dateOrderedDateTimePicker = new BrariVanLabeledDateTimePicker();
            poNumberTextBox = new BrariVanLabeledTextBox();
            tableLayoutPanel = new TableLayoutPanel();
            tableLayoutOrganizer = new TableLayoutOrganizer(components);
            ((ISupportInitialize)purchaseOrderBindingSource).BeginInit();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // requestorSearchControl
            // 
            requestorSearchControl.AutoValidate = AutoValidate.EnableAllowFocusChange;
            requestorSearchControl.ButtonAccessibleDefaultActionDescription = null;
            requestorSearchControl.ButtonAccessibleDescription = null;
            requestorSearchControl.ButtonAccessibleName = null;
            requestorSearchControl.ButtonAccessibleRole = AccessibleRole.Default;
            requestorSearchControl.Caption = "Requestor:";
            requestorSearchControl.DisplayMember = "NameAndId";
            requestorSearchControl.Dock = DockStyle.Fill;
            requestorSearchControl.EntitySearchItem = null;
            requestorSearchControl.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            requestorSearchControl.FormKey = null;
            requestorSearchControl.HasPaddingForErrorIcon = true;
            requestorSearchControl.Location = new Point(0, 0);
            requestorSearchControl.Margin = new Padding(0);
            requestorSearchControl.Name = "requestorSearchControl";
            requestorSearchControl.Size = new Size(193, 36);
            requestorSearchControl.TabIndex = 0;
            requestorSearchControl.ValueMember = "UserID";
            // 
            // purchaseOrderBindingSource
            // 
            purchaseOrderBindingSource.DataSource = typeof(PurchaseOrder);
            // 
            // dateOrderedDateTimePicker
            // 
            dateOrderedDateTimePicker.AutoValidate = AutoValidate.EnableAllowFocusChange;
            dateOrderedDateTimePicker.Caption = "Date Ordered:";
            dateOrderedDateTimePicker.DataBindings.Add(new Binding("EditValue", purchaseOrderBindingSource, "CreatedDate", true));
            dateOrderedDateTimePicker.DateTime = new DateTime(0L);
            dateOrderedDateTimePicker.DisplayFormatString = "d";
            dateOrderedDateTimePicker.Dock = DockStyle.Fill;
            dateOrderedDateTimePicker.EditFormatString = "d";
            dateOrderedDateTimePicker.EditMask = "d";
            dateOrderedDateTimePicker.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            dateOrderedDateTimePicker.FormKey = null;
            dateOrderedDateTimePicker.HasPaddingForErrorIcon = true;
            dateOrderedDateTimePicker.Location = new Point(201, 0);
            dateOrderedDateTimePicker.Margin = new Padding(8, 0, 0, 0);
            dateOrderedDateTimePicker.Name = "dateOrderedDateTimePicker";
            dateOrderedDateTimePicker.Size = new Size(185, 36);
            dateOrderedDateTimePicker.TabIndex = 1;
            dateOrderedDateTimePicker.Text = "1/1/0001";
            // 
            // poNumberTextBox
            // 
            poNumberTextBox.Caption = "Purchase Order Number:";
            poNumberTextBox.DataBindings.Add(new Binding("Text", purchaseOrderBindingSource, "Number", true, DataSourceUpdateMode.OnValidation, ""));
            poNumberTextBox.Dock = DockStyle.Fill;
            poNumberTextBox.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            poNumberTextBox.FormKey = null;
            poNumberTextBox.HasPaddingForErrorIcon = true;
            poNumberTextBox.Location = new Point(394, 0);
            poNumberTextBox.Margin = new Padding(8, 0, 0, 0);
            poNumberTextBox.Name = "poNumberTextBox";
            poNumberTextBox.Size = new Size(185, 36);
            poNumberTextBox.TabIndex = 2;
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 3;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel.Controls.Add(requestorSearchControl, 0, 0);
            tableLayoutPanel.Controls.Add(dateOrderedDateTimePicker, 1, 0);
            tableLayoutPanel.Controls.Add(poNumberTextBox, 2, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Margin = new Padding(0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Size = new Size(579, 36);
            tableLayoutPanel.TabIndex = 0;
            // 
            // tableLayoutOrganizer
            // 
            tableLayoutOrganizer.IsSettingTabIndexes = true;
            // 
            // PurchaseOrderDetailHeaderPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel);
            Margin = new Padding(2);
            requestorMetadata.ComponentName = "EntitySearchControl";
            requestorMetadata.Id = 2897;
            requestorMetadata.ThisComponent = requestorSearchControl;
            dateOrderedMetadata.ComponentName = "BrariVanLabeledDateTimePicker";
            dateOrderedMetadata.Id = 2899;
            dateOrderedMetadata.ThisComponent = dateOrderedDateTimePicker;
            poNumberMetadata.ComponentName = "BrariVanLabeledTextBox";
            poNumberMetadata.Id = 2900;
            poNumberMetadata.ThisComponent = poNumberTextBox;
            MetadataIds.Add(requestorMetadata);
            MetadataIds.Add(dateOrderedMetadata);
            MetadataIds.Add(poNumberMetadata);
            Name = "PurchaseOrderDetailHeaderPanel";
            Size = new Size(579, 36);
            ConsolidateMetadataIds();
            ((ISupportInitialize)purchaseOrderBindingSource).EndInit();
            tableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
