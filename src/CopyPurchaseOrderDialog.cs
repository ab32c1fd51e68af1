/*
 * Asks the user how many copies of a purchase order to make and whether to copy its line items.
 * The constructor that takes an order defaults to one copy with items. After binding, the copies
 * control is limited to 1 through 10 and given its start value. The Copy Items checkbox is shown
 * only when the purchasing service returns line items for the order. IsFormValid copies the
 * control values into the fields behind NumberOfCopies and CopyItems, but only after base
 * validation passes. Until then, those properties return the constructor defaults.
 */
using System;
using System.Windows.Forms;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Application.Framework.WinForms;
namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public class CopyPurchaseOrderDialog : BrariVanDialog
    {
        #region Fields
        private const int DefaultNumberOfCopies = 1;
        private const int PurchaseOrderCopyRangeMinDefault = 1;
        /// <summary>
        /// The 1 to 10 range replaces the designer's 0 to 100 range in SetUpNumberOfCopiesUpDown.
        /// </summary>
        private const int PurchaseOrderCopyRangeMaxDefault = 10;

        private int _numberOfCopies;
        private bool _copyItems;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private BrariVanLabel dialogText;
        private BrariVanLabeledNumericUpDown numberCopies;
        private BrariVanCheckBox copyItems;
        private DialogButtonBar dialogButtonBar1;
        #endregion

        #region Properties
        public int NumberOfCopies
        {
            get { return _numberOfCopies; }
        }

        public bool CopyItems
        {
            get { return _copyItems; }
        }

        protected override ErrorCode CloseErrorCode
        {
            get
            {
                return PurchasingModuleErrorCode.CloseCopyPurchaseOrder;
            }
        }

        private PurchaseOrder PurchaseOrder
        {
            get { return this.EditableObject as PurchaseOrder; }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// This constructor leaves _numberOfCopies at 0 and _copyItems false, because only the
        /// other constructor sets the defaults.
        /// </summary>
        public CopyPurchaseOrderDialog()
        {
            this.InitializeComponent();
        }

        public CopyPurchaseOrderDialog(PurchaseOrder purchaseOrder, DBSession dbSession)
            : base(purchaseOrder, dbSession)
        {
            this.InitializeComponent();
            _numberOfCopies = DefaultNumberOfCopies;
            _copyItems = true;
            this.copyItems.Checked = true;
        }
        #endregion
        protected override void PostBindFormToData()
        {
            base.PostBindFormToData();
            SetUpNumberOfCopiesUpDown();
            EnableDisableIncludeItemsCheckbox();
        }

        private void SetUpNumberOfCopiesUpDown()
        {
            this.numberCopies.Minimum = PurchaseOrderCopyRangeMinDefault;
            this.numberCopies.Maximum = PurchaseOrderCopyRangeMaxDefault;
            int copies;
            // DefaultValue is text: "3" gives 3, while a non-numeric or empty value falls back to
            // 1.
            if (Int32.TryParse(this.numberCopies.DefaultValue, out copies))
            {
                this.numberCopies.Value = copies;
            }
            else
            {
                this.numberCopies.Value = DefaultNumberOfCopies;
            }
        }

        private void EnableDisableIncludeItemsCheckbox()
        {
            // Hiding the checkbox does not clear Checked, which the constructor set to true. So
            // CopyItems can still report true for an order with no line items.
            this.copyItems.Visible = false;
            int lineItemCount = 0;
            // A separate session is opened just for the count and is disposed as soon as the using
            // block ends.
            using (DBSession dbSession = base.DBSession.Connect())
            {
                // Line items are looked up by the order's Number, not its Id.
                lineItemCount = PurchasingAddIn.Instance.PurchasingModule.Service.GetLineItems(dbSession, this.PurchaseOrder.Number).Count;
            }
            if (lineItemCount > 0)
            {
                this.copyItems.Visible = true;
            }
        }

        protected override bool IsFormValid()
        {
            if (base.IsFormValid())
            {
                _copyItems = this.copyItems.Checked;
                // The cast drops any fraction, and with Increment 1 the spin value is normally
                // whole.
                _numberOfCopies = (int)this.numberCopies.Value;
                return true;
            }
            return false;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.SaveAndClose();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.CancelAndClose();
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            this.Help();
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
        /// The designer's 0 to 100 range and 0 value for numberCopies are overwritten by
        /// PostBindFormToData. Button metadata entries are added both to the button bar and to the
        /// form's metadata container.
        /// </summary>
        private void InitializeComponent()
        {
            MetadataLeaf helpButtonMetadata = new MetadataLeaf();
            MetadataLeaf cancelButtonMetadata = new MetadataLeaf();
            MetadataLeaf acceptButtonMetadata = new MetadataLeaf();
            MetadataLeaf dialogTextMetadata = new MetadataLeaf();
            MetadataLeaf numberCopiesMetadata = new MetadataLeaf();
            MetadataLeaf copyItemsMetadata = new MetadataLeaf();
            MetadataContainer dialogButtonBarMetadata = new MetadataContainer();
            this.dialogText = new BrariVanLabel();
            this.numberCopies = new BrariVanLabeledNumericUpDown();
            this.copyItems = new BrariVanCheckBox();
            this.dialogButtonBar1 = new DialogButtonBar();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dialogText
            // 
            this.dialogText.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.dialogText, 2);
            this.dialogText.Dock = DockStyle.Fill;
            this.dialogText.IsRequired = false;
            this.dialogText.Location = new System.Drawing.Point(3, 0);
            this.dialogText.Name = "dialogText";
            this.dialogText.Size = new System.Drawing.Size(332, 58);
            this.dialogText.TabIndex = 0;
            this.dialogText.Text = "Specify the number of copies to make the selected Purchase Order.  Select the Copy Items option to include all items assigned to the Purchase Order*.";
            // 
            // numberCopies
            // 
            this.numberCopies.Caption = "Number of Copies*:";
            this.numberCopies.Dock = DockStyle.Fill;
            this.numberCopies.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            this.numberCopies.FormKey = null;
            this.numberCopies.HasPaddingForErrorIcon = true;
            this.numberCopies.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numberCopies.Location = new System.Drawing.Point(0, 68);
            this.numberCopies.Margin = new Padding(0, 10, 0, 0);
            this.numberCopies.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numberCopies.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numberCopies.MinimumSize = new System.Drawing.Size(0, 35);
            this.numberCopies.Name = "numberCopies";
            this.numberCopies.Size = new System.Drawing.Size(135, 46);
            this.numberCopies.TabIndex = 1;
            this.numberCopies.Text = "0";
            this.numberCopies.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // copyItems
            // 
            this.copyItems.AutoSize = true;
            this.copyItems.Dock = DockStyle.Fill;
            this.copyItems.Location = new System.Drawing.Point(0, 124);
            this.copyItems.Margin = new Padding(0, 10, 0, 0);
            this.copyItems.Name = "copyItems";
            this.copyItems.Size = new System.Drawing.Size(135, 21);
            this.copyItems.TabIndex = 2;
            this.copyItems.Text = "CopyItems*";
            this.copyItems.UseVisualStyleBackColor = true;
            // 
            // dialogButtonBar1
            // 
            this.dialogButtonBar1.AutoSize = true;
            this.dialogButtonBar1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.dialogButtonBar1.CancelResult = DialogResult.Cancel;
            this.dialogButtonBar1.CausesValidation = false;
            this.dialogButtonBar1.Dock = DockStyle.Bottom;
            this.dialogButtonBar1.FormDefaultButtons = true;
            this.dialogButtonBar1.Location = new System.Drawing.Point(10, 155);
            this.dialogButtonBar1.Margin = new Padding(0);
            helpButtonMetadata.ComponentName = "helpButton";
            helpButtonMetadata.Id = 213;
            cancelButtonMetadata.ComponentName = "cancelButton";
            cancelButtonMetadata.Id = 197;
            acceptButtonMetadata.ComponentName = "acceptButton";
            acceptButtonMetadata.Id = 196;
            this.dialogButtonBar1.MetadataIds.Add(helpButtonMetadata);
            this.dialogButtonBar1.MetadataIds.Add(cancelButtonMetadata);
            this.dialogButtonBar1.MetadataIds.Add(acceptButtonMetadata);
            this.dialogButtonBar1.MinimumSize = new System.Drawing.Size(300, 23);
            this.dialogButtonBar1.Name = "dialogButtonBar1";
            this.dialogButtonBar1.Padding = new Padding(0, 20, 5, 0);
            this.dialogButtonBar1.Size = new System.Drawing.Size(338, 43);
            this.dialogButtonBar1.TabIndex = 1;
            this.dialogButtonBar1.CancelButtonClick += new System.EventHandler(this.cancelButton_Click);
            this.dialogButtonBar1.AcceptButtonClick += new System.EventHandler(this.okButton_Click);
            this.dialogButtonBar1.HelpButtonClick += new System.EventHandler(this.helpButton_Click);
            this.dialogButtonBar1.ConsolidateMetadataIds();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40.06969F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 59.93031F));
            this.tableLayoutPanel1.Controls.Add(this.dialogText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.numberCopies, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.copyItems, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel1.Margin = new Padding(0, 0, 0, 15);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 51.04167F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 48.95833F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(338, 145);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // CopyPurchaseOrderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(358, 208);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dialogButtonBar1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.FormMetadataId = 2954;
            this.HelpContextId = 4504;
            dialogTextMetadata.ComponentName = "dialogText";
            dialogTextMetadata.Id = 2955;
            dialogTextMetadata.ThisComponent = this.dialogText;
            numberCopiesMetadata.ComponentName = "BrariVanLabeledNumericUpDown";
            numberCopiesMetadata.Id = 2956;
            numberCopiesMetadata.ThisComponent = this.numberCopies;
            copyItemsMetadata.ComponentName = "copyItems";
            copyItemsMetadata.Id = 2957;
            copyItemsMetadata.ThisComponent = this.copyItems;
            dialogButtonBarMetadata.ComponentName = "DialogButtonBar";
            dialogButtonBarMetadata.MetadataIds.Add(helpButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(cancelButtonMetadata);
            dialogButtonBarMetadata.MetadataIds.Add(acceptButtonMetadata);
            dialogButtonBarMetadata.ThisComponent = this.dialogButtonBar1;
            this.MetadataIds.Add(dialogTextMetadata);
            this.MetadataIds.Add(numberCopiesMetadata);
            this.MetadataIds.Add(copyItemsMetadata);
            this.MetadataIds.Add(dialogButtonBarMetadata);
            this.MinimumSize = new System.Drawing.Size(315, 210);
            this.Name = "CopyPurchaseOrderDialog";
            this.Padding = new Padding(10);
            this.Text = "CopyPurchaseOrderDialog";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
