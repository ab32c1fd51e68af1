namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	partial class PurchasingLineItemDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			// This is necessary for metadata linking
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf1 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf2 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf3 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf4 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf5 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf6 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf7 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf8 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf9 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf10 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf11 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf12 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf13 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf14 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf15 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf16 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf17 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf18 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			BrariVan.Application.Framework.WinForms.MetadataLeaf metadataLeaf19 = new BrariVan.Application.Framework.WinForms.MetadataLeaf();
			this.productInfoGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.partNumberTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.productInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.productTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.orderInfoGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.quantityOrderedUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.lineItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.totalTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.priceTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.receivingInfoGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
			this.receivingTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.quantityReceivedUpDown = new BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown();
			this.createTrackedItemsCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this.createSoftwareLicenseCheckBox = new BrariVan.Application.Framework.WinForms.BrariVanCheckBox();
			this.licenseCountTextBox = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
			this.singleLicenseMultiLineText = new BrariVan.Application.Framework.WinForms.BrariVanTextBox();
			this.bundleLicenseMultiLineText = new BrariVan.Application.Framework.WinForms.BrariVanTextBox();
			this.singleLicenseRadioButton = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
			this.bundleLicenseRadioButton = new BrariVan.Application.Framework.WinForms.BrariVanRadioButton();
			this.cancelButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.okButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.helpButton = new BrariVan.Application.Framework.WinForms.BrariVanButton();
			this.baseTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
			this.productInfoGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.productInfoBindingSource)).BeginInit();
			this.orderInfoGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lineItemBindingSource)).BeginInit();
			this.receivingInfoGroupBox.SuspendLayout();
			this.receivingTableLayout.SuspendLayout();
			this.baseTableLayout.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// productInfoGroupBox
			// 
			this.baseTableLayout.SetColumnSpan(this.productInfoGroupBox, 2);
			this.productInfoGroupBox.Controls.Add(this.partNumberTextBox);
			this.productInfoGroupBox.Controls.Add(this.productTextBox);
			this.productInfoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.productInfoGroupBox.Location = new System.Drawing.Point(0, 0);
			this.productInfoGroupBox.Margin = new System.Windows.Forms.Padding(0);
			this.productInfoGroupBox.Name = "productInfoGroupBox";
			this.productInfoGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.productInfoGroupBox.Size = new System.Drawing.Size(427, 70);
			this.productInfoGroupBox.TabIndex = 0;
			this.productInfoGroupBox.TabStop = false;
			this.productInfoGroupBox.Text = "ProductInformation";
			// 
			// partNumberTextBox
			// 
			this.partNumberTextBox.Caption = "PartNumber*:";
			this.partNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productInfoBindingSource, "PartNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.partNumberTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.partNumberTextBox.FormKey = null;
			this.partNumberTextBox.HasPaddingForErrorIcon = true;
			this.partNumberTextBox.Location = new System.Drawing.Point(208, 23);
			this.partNumberTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.partNumberTextBox.Name = "partNumberTextBox";
			this.partNumberTextBox.Size = new System.Drawing.Size(205, 37);
			this.partNumberTextBox.TabIndex = 1;
			// 
			// productInfoBindingSource
			// 
			this.productInfoBindingSource.DataSource = typeof(BrariVan.Core.BOM.Purchasing.LineItemProductInfo);
			// 
			// productTextBox
			// 
			this.productTextBox.Caption = "Product*:";
			this.productTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productInfoBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.productTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.productTextBox.FormKey = null;
			this.productTextBox.HasPaddingForErrorIcon = true;
			this.productTextBox.Location = new System.Drawing.Point(10, 23);
			this.productTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.productTextBox.Name = "productTextBox";
			this.productTextBox.ReadOnly = true;
			this.productTextBox.Size = new System.Drawing.Size(177, 37);
			this.productTextBox.TabIndex = 0;
			// 
			// orderInfoGroupBox
			// 
			this.baseTableLayout.SetColumnSpan( this.orderInfoGroupBox, 2);
			this.orderInfoGroupBox.Controls.Add(this.quantityOrderedUpDown);
			this.orderInfoGroupBox.Controls.Add(this.totalTextBox);
			this.orderInfoGroupBox.Controls.Add(this.priceTextBox);
			this.orderInfoGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.orderInfoGroupBox.Location = new System.Drawing.Point(0, 85);
			this.orderInfoGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
			this.orderInfoGroupBox.Name = "orderInfoGroupBox";
			this.orderInfoGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.orderInfoGroupBox.Size = new System.Drawing.Size(427, 73);
			this.orderInfoGroupBox.TabIndex = 1;
			this.orderInfoGroupBox.TabStop = false;
			this.orderInfoGroupBox.Text = "OrderInformation";
			// 
			// quantityOrderedUpDown
			// 
			this.quantityOrderedUpDown.Caption = "Quantity Ordered*:";
			this.quantityOrderedUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.lineItemBindingSource, "Quantity", true));
			this.quantityOrderedUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.quantityOrderedUpDown.FormKey = null;
			this.quantityOrderedUpDown.HasPaddingForErrorIcon = true;
			this.quantityOrderedUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.quantityOrderedUpDown.Location = new System.Drawing.Point(10, 22);
			this.quantityOrderedUpDown.Margin = new System.Windows.Forms.Padding(0);
			this.quantityOrderedUpDown.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.quantityOrderedUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.quantityOrderedUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.quantityOrderedUpDown.Name = "quantityOrderedUpDown";
			this.quantityOrderedUpDown.Size = new System.Drawing.Size(197, 35);
			this.quantityOrderedUpDown.TabIndex = 0;
			this.quantityOrderedUpDown.Text = "0";
			this.quantityOrderedUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// lineItemBindingSource
			// 
			this.lineItemBindingSource.DataSource = typeof(BrariVan.Core.BOM.Purchasing.LineItem);
			// 
			// totalTextBox
			// 
			this.totalTextBox.Caption = "Total*:";
			this.totalTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lineItemBindingSource, "Total", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "C2"));
			this.totalTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.totalTextBox.FormKey = null;
			this.totalTextBox.HasPaddingForErrorIcon = true;
			this.totalTextBox.Location = new System.Drawing.Point(314, 22);
			this.totalTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.totalTextBox.Name = "totalTextBox";
			this.totalTextBox.ReadOnly = true;
			this.totalTextBox.Size = new System.Drawing.Size(99, 35);
			this.totalTextBox.TabIndex = 2;
			// 
			// priceTextBox
			// 
			this.priceTextBox.Caption = "Price*:";
			this.priceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lineItemBindingSource, "Price", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "", "C2"));
			this.priceTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.priceTextBox.FormKey = null;
			this.priceTextBox.HasPaddingForErrorIcon = true;
			this.priceTextBox.Location = new System.Drawing.Point(208, 22);
			this.priceTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.priceTextBox.Name = "priceTextBox";
			this.priceTextBox.Size = new System.Drawing.Size(99, 35);
			this.priceTextBox.TabIndex = 1;
			// 
			// receivingInfoGroupBox
			// 
			this.receivingInfoGroupBox.AutoSize = true;
			this.receivingInfoGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.baseTableLayout.SetColumnSpan(this.receivingInfoGroupBox, 2);
			this.receivingInfoGroupBox.Controls.Add(this.receivingTableLayout);
			this.receivingInfoGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.receivingInfoGroupBox.Location = new System.Drawing.Point(0, 173);
			this.receivingInfoGroupBox.Margin = new System.Windows.Forms.Padding(0, 15, 0, 20);
			this.receivingInfoGroupBox.Name = "receivingInfoGroupBox";
			this.receivingInfoGroupBox.Padding = new System.Windows.Forms.Padding(10);
			this.receivingInfoGroupBox.Size = new System.Drawing.Size(427, 226);
			this.receivingInfoGroupBox.TabIndex = 2;
			this.receivingInfoGroupBox.TabStop = false;
			this.receivingInfoGroupBox.Text = "ReceivingInformation";
			// 
			// receivingTableLayout
			// 
			this.receivingTableLayout.AutoSize = true;
			this.receivingTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.receivingTableLayout.ColumnCount = 3;
			this.receivingTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.receivingTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.receivingTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.receivingTableLayout.Controls.Add(this.quantityReceivedUpDown, 0, 0);
			this.receivingTableLayout.Controls.Add(this.createTrackedItemsCheckBox, 0, 1);
			this.receivingTableLayout.Controls.Add(this.createSoftwareLicenseCheckBox, 0, 2);
			this.receivingTableLayout.Controls.Add(this.licenseCountTextBox, 2, 5);
			this.receivingTableLayout.Controls.Add(this.singleLicenseMultiLineText, 2, 3);
			this.receivingTableLayout.Controls.Add(this.bundleLicenseMultiLineText, 2, 4);
			this.receivingTableLayout.Controls.Add(this.singleLicenseRadioButton, 1, 3);
			this.receivingTableLayout.Controls.Add(this.bundleLicenseRadioButton, 1, 4);
			this.receivingTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
			this.receivingTableLayout.Location = new System.Drawing.Point(10, 23);
			this.receivingTableLayout.Margin = new System.Windows.Forms.Padding(0);
			this.receivingTableLayout.Name = "receivingTableLayout";
			this.receivingTableLayout.RowCount = 6;
			this.receivingTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.receivingTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.receivingTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.receivingTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.receivingTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.receivingTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.receivingTableLayout.Size = new System.Drawing.Size(407, 193);
			this.receivingTableLayout.TabIndex = 0;
			// 
			// quantityReceivedUpDown
			// 
			this.quantityReceivedUpDown.Caption = "QuantityReceived*:";
			this.receivingTableLayout.SetColumnSpan(this.quantityReceivedUpDown, 3);
			this.quantityReceivedUpDown.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.quantityReceivedUpDown.FormKey = null;
			this.quantityReceivedUpDown.HasPaddingForErrorIcon = true;
			this.quantityReceivedUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.quantityReceivedUpDown.Location = new System.Drawing.Point(0, 0);
			this.quantityReceivedUpDown.Margin = new System.Windows.Forms.Padding(0);
			this.quantityReceivedUpDown.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
			this.quantityReceivedUpDown.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.quantityReceivedUpDown.MinimumSize = new System.Drawing.Size(0, 35);
			this.quantityReceivedUpDown.Name = "quantityReceivedUpDown";
			this.quantityReceivedUpDown.Size = new System.Drawing.Size(203, 35);
			this.quantityReceivedUpDown.TabIndex = 0;
			this.quantityReceivedUpDown.Text = "0";
			this.quantityReceivedUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// createTrackedItemsCheckBox
			// 
			this.createTrackedItemsCheckBox.AutoSize = true;
			this.receivingTableLayout.SetColumnSpan(this.createTrackedItemsCheckBox, 3);
			this.createTrackedItemsCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.lineItemBindingSource, "ShouldCreateTrackedItems", true));
			this.createTrackedItemsCheckBox.Location = new System.Drawing.Point(0, 45);
			this.createTrackedItemsCheckBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.createTrackedItemsCheckBox.Name = "createTrackedItemsCheckBox";
			this.createTrackedItemsCheckBox.Size = new System.Drawing.Size(379, 17);
			this.createTrackedItemsCheckBox.TabIndex = 1;
			this.createTrackedItemsCheckBox.Text = "Create Tracked Items in Unassigned Equipment when this item is received*";
			this.createTrackedItemsCheckBox.UseVisualStyleBackColor = true;
			// 
			// createSoftwareLicenseCheckBox
			// 
			this.createSoftwareLicenseCheckBox.AutoSize = true;
			this.receivingTableLayout.SetColumnSpan(this.createSoftwareLicenseCheckBox, 3);
			this.createSoftwareLicenseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.lineItemBindingSource, "ShouldCreateSoftwareLicenses", true));
			this.createSoftwareLicenseCheckBox.Location = new System.Drawing.Point(0, 64);
			this.createSoftwareLicenseCheckBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.createSoftwareLicenseCheckBox.Name = "createSoftwareLicenseCheckBox";
			this.createSoftwareLicenseCheckBox.Size = new System.Drawing.Size(275, 17);
			this.createSoftwareLicenseCheckBox.TabIndex = 2;
			this.createSoftwareLicenseCheckBox.Text = "Create Software Licenses when this item is received*";
			this.createSoftwareLicenseCheckBox.UseVisualStyleBackColor = true;
			this.createSoftwareLicenseCheckBox.CheckedChanged += new System.EventHandler(this.createSoftwareLicense_CheckedChanged);
			// 
			// licenseCountTextBox
			// 
			this.licenseCountTextBox.Caption = "Number of licenses in bundle*:";
			this.licenseCountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.lineItemBindingSource, "LicenseCount", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
			this.licenseCountTextBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.licenseCountTextBox.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
			this.licenseCountTextBox.FormKey = null;
			this.licenseCountTextBox.HasPaddingForErrorIcon = true;
			this.licenseCountTextBox.Location = new System.Drawing.Point(36, 148);
			this.licenseCountTextBox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.licenseCountTextBox.Name = "licenseCountTextBox";
			this.licenseCountTextBox.Size = new System.Drawing.Size(256, 45);
			this.licenseCountTextBox.TabIndex = 5;
			// 
			// singleLicenseMultiLineText
			//
			this.singleLicenseMultiLineText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.singleLicenseMultiLineText.CausesValidation = false;
			this.singleLicenseMultiLineText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.singleLicenseMultiLineText.Location = new System.Drawing.Point(36, 83);
			this.singleLicenseMultiLineText.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.singleLicenseMultiLineText.Multiline = true;
			this.singleLicenseMultiLineText.Name = "singleLicenseMultiLineText";
			this.singleLicenseMultiLineText.ReadOnly = true;
			this.singleLicenseMultiLineText.Size = new System.Drawing.Size(371, 31);
			this.singleLicenseMultiLineText.TabIndex = 10;
			this.singleLicenseMultiLineText.TabStop = false;
			this.singleLicenseMultiLineText.Text = "Single License (Each item received will create a new license)*";
			// 
			// bundleLicenseMultiLineText
			// 
			this.bundleLicenseMultiLineText.AcceptsReturn = true;
			this.bundleLicenseMultiLineText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.bundleLicenseMultiLineText.CausesValidation = false;
			this.bundleLicenseMultiLineText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bundleLicenseMultiLineText.Location = new System.Drawing.Point(36, 114);
			this.bundleLicenseMultiLineText.Margin = new System.Windows.Forms.Padding(0);
			this.bundleLicenseMultiLineText.Multiline = true;
			this.bundleLicenseMultiLineText.Name = "bundleLicenseMultiLineText";
			this.bundleLicenseMultiLineText.ReadOnly = true;
			this.bundleLicenseMultiLineText.Size = new System.Drawing.Size(371, 32);
			this.bundleLicenseMultiLineText.TabIndex = 11;
			this.bundleLicenseMultiLineText.TabStop = false;
			this.bundleLicenseMultiLineText.Text = "Bundle License (Each item received will create a new license containing the follow" +
    "ing license count)";
			// 
			// singleLicenseRadioButton
			//
			this.singleLicenseRadioButton.AutoSize = true;
			this.singleLicenseRadioButton.Location = new System.Drawing.Point(20, 83);
			this.singleLicenseRadioButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.singleLicenseRadioButton.Name = "singleLicenseRadioButton";
			this.singleLicenseRadioButton.Size = new System.Drawing.Size(14, 13);
			this.singleLicenseRadioButton.TabIndex = 3;
			this.singleLicenseRadioButton.TabStop = true;
			this.singleLicenseRadioButton.UseVisualStyleBackColor = true;
			// 
			// bundleLicenseRadioButton
			// 
			this.bundleLicenseRadioButton.AutoSize = true;
			this.bundleLicenseRadioButton.Location = new System.Drawing.Point(20, 116);
			this.bundleLicenseRadioButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.bundleLicenseRadioButton.Name = "bundleLicenseRadioButton";
			this.bundleLicenseRadioButton.Size = new System.Drawing.Size(14, 13);
			this.bundleLicenseRadioButton.TabIndex = 4;
			this.bundleLicenseRadioButton.TabStop = true;
			this.bundleLicenseRadioButton.UseVisualStyleBackColor = true;
			this.bundleLicenseRadioButton.CheckedChanged += new System.EventHandler(this.bundleLicense_CheckedChanged);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.cancelButton.Location = new System.Drawing.Point(125, 0);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(0);
			this.cancelButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.cancelButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.okButton.Location = new System.Drawing.Point(40, 0);
			this.okButton.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
			this.okButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.okButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "&OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// helpButton
			// 
			this.helpButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.helpButton.Location = new System.Drawing.Point(0, 433);
			this.helpButton.Margin = new System.Windows.Forms.Padding(0);
			this.helpButton.MaximumSize = new System.Drawing.Size(200, 23);
			this.helpButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 4;
			this.helpButton.Text = "&Help";
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// baseTableLayout
			// 
			this.baseTableLayout.AutoSize = true;
			this.baseTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.baseTableLayout.ColumnCount = 2;
			this.baseTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.baseTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 296F));
			this.baseTableLayout.Controls.Add(this.productInfoGroupBox, 0, 0);
			this.baseTableLayout.Controls.Add(this.orderInfoGroupBox, 0, 1);
			this.baseTableLayout.Controls.Add(this.receivingInfoGroupBox, 0, 2);
			this.baseTableLayout.Controls.Add(this.flowLayoutPanel1, 1, 3);
			this.baseTableLayout.Controls.Add(this.helpButton, 0, 3);
			this.baseTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
			this.baseTableLayout.Location = new System.Drawing.Point(10, 10);
			this.baseTableLayout.Margin = new System.Windows.Forms.Padding(0);
			this.baseTableLayout.Name = "baseTableLayout";
			this.baseTableLayout.RowCount = 4;
			this.baseTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.baseTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 88F));
			this.baseTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 275F));
			this.baseTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.baseTableLayout.Size = new System.Drawing.Size(427, 456);
			this.baseTableLayout.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.flowLayoutPanel1.Controls.Add(this.cancelButton);
			this.flowLayoutPanel1.Controls.Add(this.okButton);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(227, 433);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(200, 23);
			this.flowLayoutPanel1.TabIndex = 3;
			// 
			// tableLayoutOrganizer1
			// 
			this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
			// 
			// PurchasingLineItemDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(447, 475);
			this.Controls.Add(this.baseTableLayout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.FormMetadataId = 2925;
			this.HelpContextId = 4501;
			metadataLeaf1.ComponentName = "productInfoGroupBox";
			metadataLeaf1.Id = 2926;
			metadataLeaf1.ThisComponent = this.productInfoGroupBox;
			metadataLeaf2.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf2.Id = 2928;
			metadataLeaf2.ThisComponent = this.partNumberTextBox;
			metadataLeaf3.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf3.Id = 2927;
			metadataLeaf3.ThisComponent = this.productTextBox;
			metadataLeaf4.ComponentName = "orderInfoGroupBox";
			metadataLeaf4.Id = 2929;
			metadataLeaf4.ThisComponent = this.orderInfoGroupBox;
			metadataLeaf5.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf5.Id = 2930;
			metadataLeaf5.ThisComponent = this.quantityOrderedUpDown;
			metadataLeaf6.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf6.Id = 2932;
			metadataLeaf6.ThisComponent = this.totalTextBox;
			metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf7.Id = 2931;
			metadataLeaf7.ThisComponent = this.priceTextBox;
			metadataLeaf8.ComponentName = "receivingInfoGroupBox";
			metadataLeaf8.Id = 2933;
			metadataLeaf8.ThisComponent = this.receivingInfoGroupBox;
			metadataLeaf9.ComponentName = "BrariVanLabeledNumericUpDown";
			metadataLeaf9.Id = 2934;
			metadataLeaf9.ThisComponent = this.quantityReceivedUpDown;
			metadataLeaf10.ComponentName = "createTrackedItemsCheckBox";
			metadataLeaf10.Id = 2935;
			metadataLeaf10.ThisComponent = this.createTrackedItemsCheckBox;
			metadataLeaf11.ComponentName = "createSoftwareLicenseCheckBox";
			metadataLeaf11.Id = 2936;
			metadataLeaf11.ThisComponent = this.createSoftwareLicenseCheckBox;
			metadataLeaf12.ComponentName = "BrariVanLabeledTextBox";
			metadataLeaf12.Id = 3319;
			metadataLeaf12.ThisComponent = this.licenseCountTextBox;
			metadataLeaf13.ComponentName = "singleLicenseMultiLineText";
			metadataLeaf13.Id = -1;
			metadataLeaf13.ThisComponent = this.singleLicenseMultiLineText;
			metadataLeaf14.ComponentName = "bundleLicenseMultiLineText";
			metadataLeaf14.Id = -1;
			metadataLeaf14.ThisComponent = this.bundleLicenseMultiLineText;
			metadataLeaf15.ComponentName = "singleLicenseRadioButton";
			metadataLeaf15.Id = -1;
			metadataLeaf15.ThisComponent = this.singleLicenseRadioButton;
			metadataLeaf16.ComponentName = "bundleLicenseRadioButton";
			metadataLeaf16.Id = -1;
			metadataLeaf16.ThisComponent = this.bundleLicenseRadioButton;
			metadataLeaf17.ComponentName = "cancelButton";
			metadataLeaf17.Id = 3747;
			metadataLeaf17.ThisComponent = this.cancelButton;
			metadataLeaf18.ComponentName = "okButton";
			metadataLeaf18.Id = 3746;
			metadataLeaf18.ThisComponent = this.okButton;
			metadataLeaf19.ComponentName = "helpButton";
			metadataLeaf19.Id = 3745;
			metadataLeaf19.ThisComponent = this.helpButton;
			this.MetadataIds.Add(metadataLeaf1);
			this.MetadataIds.Add(metadataLeaf2);
			this.MetadataIds.Add(metadataLeaf3);
			this.MetadataIds.Add(metadataLeaf4);
			this.MetadataIds.Add(metadataLeaf5);
			this.MetadataIds.Add(metadataLeaf6);
			this.MetadataIds.Add(metadataLeaf7);
			this.MetadataIds.Add(metadataLeaf8);
			this.MetadataIds.Add(metadataLeaf9);
			this.MetadataIds.Add(metadataLeaf10);
			this.MetadataIds.Add(metadataLeaf11);
			this.MetadataIds.Add(metadataLeaf12);
			this.MetadataIds.Add(metadataLeaf13);
			this.MetadataIds.Add(metadataLeaf14);
			this.MetadataIds.Add(metadataLeaf15);
			this.MetadataIds.Add(metadataLeaf16);
			this.MetadataIds.Add(metadataLeaf17);
			this.MetadataIds.Add(metadataLeaf18);
			this.MetadataIds.Add(metadataLeaf19);
			this.MinimumSize = new System.Drawing.Size(443, 32);
			this.Name = "PurchasingLineItemDialog";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Text = "PurchasingLineItemDialog";
			this.productInfoGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.productInfoBindingSource)).EndInit();
			this.orderInfoGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lineItemBindingSource)).EndInit();
			this.receivingInfoGroupBox.ResumeLayout(false);
			this.receivingInfoGroupBox.PerformLayout();
			this.receivingTableLayout.ResumeLayout(false);
			this.receivingTableLayout.PerformLayout();
			this.baseTableLayout.ResumeLayout(false);
			this.baseTableLayout.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.TableLayoutPanel baseTableLayout;
		private BrariVan.Application.Framework.WinForms.BrariVanGroupBox productInfoGroupBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox partNumberTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox productTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanGroupBox orderInfoGroupBox;
		private BrariVan.Application.Framework.WinForms.BrariVanGroupBox receivingInfoGroupBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox totalTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox priceTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanCheckBox createSoftwareLicenseCheckBox;
		private BrariVan.Application.Framework.WinForms.BrariVanCheckBox createTrackedItemsCheckBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown quantityReceivedUpDown;
		private BrariVan.Application.Framework.WinForms.BrariVanRadioButton bundleLicenseRadioButton;
		private BrariVan.Application.Framework.WinForms.BrariVanRadioButton singleLicenseRadioButton;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox licenseCountTextBox;
		private BrariVan.Application.Framework.WinForms.BrariVanLabeledNumericUpDown quantityOrderedUpDown;
		private System.Windows.Forms.TableLayoutPanel receivingTableLayout;
		private BrariVan.Application.Framework.WinForms.BrariVanTextBox singleLicenseMultiLineText;
		private BrariVan.Application.Framework.WinForms.BrariVanTextBox bundleLicenseMultiLineText;
		private BrariVan.Application.Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private BrariVan.Application.Framework.WinForms.BrariVanButton cancelButton;
		private BrariVan.Application.Framework.WinForms.BrariVanButton okButton;
		private BrariVan.Application.Framework.WinForms.BrariVanButton helpButton;
		private System.Windows.Forms.BindingSource lineItemBindingSource;
		private System.Windows.Forms.BindingSource productInfoBindingSource;
	}
}
