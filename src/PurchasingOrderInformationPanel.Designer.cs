namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    partial class PurchasingOrderInformationPanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.orderInformationGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.orderInformationTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.dateRequired = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.purchaseOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dateReceived = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.paymentTerms = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.purchaseOrderBillingInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.comments = new BrariVan.Application.Framework.WinForms.BrariVanLabeledMemo();
            this.userDefinedGroupBox = new BrariVan.Application.Framework.WinForms.BrariVanGroupBox();
            this.userDefinedTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.text1 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.Text1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.text2 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.Text2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.text3 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.Text3BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.text4 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.Text4BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.date1 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.Date1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.date2 = new BrariVan.Application.Framework.WinForms.BrariVanLabeledDateTimePicker();
            this.Date2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.integerField = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.IntegerFieldBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.decimalField = new BrariVan.Application.Framework.WinForms.BrariVanLabeledTextBox();
            this.DecimalFieldBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutOrganizer1 = new BrariVan.Application.Framework.WinForms.TableLayoutOrganizer(this.components);
            this.rightMarginPanel = new System.Windows.Forms.Panel();
            this.orderInformationGroupBox.SuspendLayout();
            this.orderInformationTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseOrderBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseOrderBillingInfoBindingSource)).BeginInit();
            this.userDefinedGroupBox.SuspendLayout();
            this.userDefinedTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Text1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Text2BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Text3BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Text4BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Date1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Date2BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntegerFieldBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DecimalFieldBindingSource)).BeginInit();
            this.rightMarginPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // orderInformationGroupBox
            // 
            this.orderInformationGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.orderInformationGroupBox.AutoSize = true;
            this.orderInformationGroupBox.Controls.Add(this.orderInformationTableLayout);
            this.orderInformationGroupBox.Location = new System.Drawing.Point(0, 0);
            this.orderInformationGroupBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.orderInformationGroupBox.Name = "orderInformationGroupBox";
            this.orderInformationGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.orderInformationGroupBox.Size = new System.Drawing.Size(455, 198);
            this.orderInformationGroupBox.TabIndex = 0;
            this.orderInformationGroupBox.TabStop = false;
            this.orderInformationGroupBox.Text = "OrderInformation*";
            // 
            // orderInformationTableLayout
            // 
            this.orderInformationTableLayout.AutoScroll = true;
            this.orderInformationTableLayout.ColumnCount = 2;
            this.orderInformationTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.orderInformationTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.orderInformationTableLayout.Controls.Add(this.dateRequired, 0, 0);
            this.orderInformationTableLayout.Controls.Add(this.dateReceived, 1, 0);
            this.orderInformationTableLayout.Controls.Add(this.paymentTerms, 0, 1);
            this.orderInformationTableLayout.Controls.Add(this.comments, 0, 2);
            this.orderInformationTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderInformationTableLayout.Location = new System.Drawing.Point(10, 23);
            this.orderInformationTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.orderInformationTableLayout.Name = "orderInformationTableLayout";
            this.orderInformationTableLayout.RowCount = 3;
            this.orderInformationTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderInformationTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderInformationTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.orderInformationTableLayout.Size = new System.Drawing.Size(440, 165);
            this.orderInformationTableLayout.TabIndex = 0;
            // 
            // dateRequired
            // 
            this.dateRequired.Caption = "DateRequired:*";
            this.dateRequired.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.purchaseOrderBindingSource, "RequiredByDate", true));
            this.dateRequired.DateTime = new System.DateTime(((long)(0)));
            this.dateRequired.DisplayFormatString = "d";
            this.dateRequired.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateRequired.EditFormatString = "d";
            this.dateRequired.EditMask = "d";
            this.dateRequired.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.dateRequired.FormKey = null;
            this.dateRequired.HasPaddingForErrorIcon = true;
            this.dateRequired.Location = new System.Drawing.Point(0, 0);
            this.dateRequired.Margin = new System.Windows.Forms.Padding(0);
            this.dateRequired.Name = "dateRequired";
            this.dateRequired.Size = new System.Drawing.Size(220, 36);
            this.dateRequired.TabIndex = 0;
            this.dateRequired.Text = "1/1/0001";
            // 
            // purchaseOrderBindingSource
            // 
            this.purchaseOrderBindingSource.DataSource = typeof(BrariVan.Core.BOM.Purchasing.PurchaseOrder);
            // 
            // dateReceived
            // 
            this.dateReceived.Caption = "DateReceived:*";
            this.dateReceived.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.purchaseOrderBindingSource, "ReceivedDate", true));
            this.dateReceived.DateTime = new System.DateTime(((long)(0)));
            this.dateReceived.DisplayFormatString = "d";
            this.dateReceived.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateReceived.EditFormatString = "d";
            this.dateReceived.EditMask = "d";
            this.dateReceived.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.dateReceived.FormKey = null;
            this.dateReceived.HasPaddingForErrorIcon = true;
            this.dateReceived.Location = new System.Drawing.Point(230, 0);
            this.dateReceived.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.dateReceived.Name = "dateReceived";
            this.dateReceived.Size = new System.Drawing.Size(210, 36);
            this.dateReceived.TabIndex = 1;
            this.dateReceived.Text = "1/1/0001";
            // 
            // paymentTerms
            // 
            this.paymentTerms.Caption = "PaymentTerms:*";
            this.paymentTerms.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBillingInfoBindingSource, "PaymentTerms", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.paymentTerms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paymentTerms.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.paymentTerms.FormKey = null;
            this.paymentTerms.HasPaddingForErrorIcon = true;
            this.paymentTerms.Location = new System.Drawing.Point(0, 46);
            this.paymentTerms.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.paymentTerms.Name = "paymentTerms";
            this.paymentTerms.Size = new System.Drawing.Size(220, 36);
            this.paymentTerms.TabIndex = 2;
            // 
            // purchaseOrderBillingInfoBindingSource
            // 
            this.purchaseOrderBillingInfoBindingSource.DataSource = typeof(BrariVan.Core.BOM.Purchasing.PurchaseOrderBillingInfo);
            // 
            // comments
            // 
            this.comments.AcceptsReturn = true;
            this.comments.Caption = "Comments:*";
            this.orderInformationTableLayout.SetColumnSpan(this.comments, 2);
            this.comments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Comment", true));
            this.comments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comments.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.TopRight;
            this.comments.FormKey = null;
            this.comments.HasPaddingForErrorIcon = true;
            this.comments.Location = new System.Drawing.Point(0, 92);
            this.comments.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.comments.Name = "comments";
            this.comments.Size = new System.Drawing.Size(440, 73);
            this.comments.TabIndex = 3;
            // 
            // userDefinedGroupBox
            // 
            this.userDefinedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.userDefinedGroupBox.AutoSize = true;
            this.userDefinedGroupBox.Controls.Add(this.userDefinedTableLayout);
            this.userDefinedGroupBox.Location = new System.Drawing.Point(0, 223);
            this.userDefinedGroupBox.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.userDefinedGroupBox.Name = "userDefinedGroupBox";
            this.userDefinedGroupBox.Padding = new System.Windows.Forms.Padding(10, 10, 5, 10);
            this.userDefinedGroupBox.Size = new System.Drawing.Size(455, 210);
            this.userDefinedGroupBox.TabIndex = 1;
            this.userDefinedGroupBox.TabStop = false;
            this.userDefinedGroupBox.Text = "UserDefinedFields*";
            // 
            // userDefinedTableLayout
            // 
            this.userDefinedTableLayout.AutoScroll = true;
            this.userDefinedTableLayout.ColumnCount = 2;
            this.userDefinedTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.userDefinedTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.userDefinedTableLayout.Controls.Add(this.text1, 0, 0);
            this.userDefinedTableLayout.Controls.Add(this.text2, 1, 0);
            this.userDefinedTableLayout.Controls.Add(this.text3, 0, 1);
            this.userDefinedTableLayout.Controls.Add(this.text4, 1, 1);
            this.userDefinedTableLayout.Controls.Add(this.date1, 0, 2);
            this.userDefinedTableLayout.Controls.Add(this.date2, 1, 2);
            this.userDefinedTableLayout.Controls.Add(this.integerField, 0, 3);
            this.userDefinedTableLayout.Controls.Add(this.decimalField, 1, 3);
            this.userDefinedTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDefinedTableLayout.Location = new System.Drawing.Point(10, 23);
            this.userDefinedTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this.userDefinedTableLayout.Name = "userDefinedTableLayout";
            this.userDefinedTableLayout.RowCount = 4;
            this.userDefinedTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userDefinedTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userDefinedTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userDefinedTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.userDefinedTableLayout.Size = new System.Drawing.Size(440, 177);
            this.userDefinedTableLayout.TabIndex = 0;
            // 
            // text1
            // 
            this.text1.Caption = "Text1:*";
            this.text1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Text1BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.text1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text1.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.text1.FormKey = null;
            this.text1.HasPaddingForErrorIcon = true;
            this.text1.Location = new System.Drawing.Point(0, 0);
            this.text1.Margin = new System.Windows.Forms.Padding(0);
            this.text1.Name = "text1";
            this.text1.Size = new System.Drawing.Size(220, 36);
            this.text1.TabIndex = 0;
            // 
            // Text1BindingSource
            // 
            this.Text1BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // text2
            // 
            this.text2.Caption = "Text2:*";
            this.text2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Text2BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.text2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text2.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.text2.FormKey = null;
            this.text2.HasPaddingForErrorIcon = true;
            this.text2.Location = new System.Drawing.Point(230, 0);
            this.text2.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.text2.Name = "text2";
            this.text2.Size = new System.Drawing.Size(210, 36);
            this.text2.TabIndex = 1;
            // 
            // Text2BindingSource
            // 
            this.Text2BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // text3
            // 
            this.text3.Caption = "Text3:";
            this.text3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Text3BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.text3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text3.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.text3.FormKey = null;
            this.text3.HasPaddingForErrorIcon = true;
            this.text3.Location = new System.Drawing.Point(0, 46);
            this.text3.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.text3.Name = "text3";
            this.text3.Size = new System.Drawing.Size(220, 36);
            this.text3.TabIndex = 2;
            // 
            // Text3BindingSource
            // 
            this.Text3BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // text4
            // 
            this.text4.Caption = "Text4:*";
            this.text4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Text4BindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.text4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.text4.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.text4.FormKey = null;
            this.text4.HasPaddingForErrorIcon = true;
            this.text4.Location = new System.Drawing.Point(230, 46);
            this.text4.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.text4.Name = "text4";
            this.text4.Size = new System.Drawing.Size(210, 36);
            this.text4.TabIndex = 3;
            // 
            // Text4BindingSource
            // 
            this.Text4BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // date1
            // 
            this.date1.Caption = "Date1:*";
            this.date1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.Date1BindingSource, "Value", true));
            this.date1.DateTime = new System.DateTime(((long)(0)));
            this.date1.DisplayFormatString = "d";
            this.date1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.date1.EditFormatString = "d";
            this.date1.EditMask = "d";
            this.date1.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.date1.FormKey = null;
            this.date1.HasPaddingForErrorIcon = true;
            this.date1.Location = new System.Drawing.Point(0, 92);
            this.date1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.date1.Name = "date1";
            this.date1.Size = new System.Drawing.Size(220, 36);
            this.date1.TabIndex = 4;
            this.date1.Text = "1/1/0001";
            // 
            // Date1BindingSource
            // 
            this.Date1BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // date2
            // 
            this.date2.Caption = "Date2*:";
            this.date2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.Date2BindingSource, "Value", true));
            this.date2.DateTime = new System.DateTime(((long)(0)));
            this.date2.DisplayFormatString = "d";
            this.date2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.date2.EditFormatString = "d";
            this.date2.EditMask = "d";
            this.date2.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.date2.FormKey = null;
            this.date2.HasPaddingForErrorIcon = true;
            this.date2.Location = new System.Drawing.Point(230, 92);
            this.date2.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.date2.Name = "date2";
            this.date2.Size = new System.Drawing.Size(210, 36);
            this.date2.TabIndex = 5;
            this.date2.Text = "1/1/0001";
            // 
            // Date2BindingSource
            // 
            this.Date2BindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // integerField
            // 
            this.integerField.Caption = "Integer:*";
            this.integerField.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.IntegerFieldBindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.integerField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.integerField.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.integerField.FormKey = null;
            this.integerField.HasPaddingForErrorIcon = true;
            this.integerField.Location = new System.Drawing.Point(0, 138);
            this.integerField.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.integerField.Name = "integerField";
            this.integerField.Size = new System.Drawing.Size(220, 39);
            this.integerField.TabIndex = 6;
            // 
            // IntegerFieldBindingSource
            // 
            this.IntegerFieldBindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // decimalField
            // 
            this.decimalField.Caption = "Decimal:*";
            this.decimalField.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.DecimalFieldBindingSource, "Value", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, ""));
            this.decimalField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.decimalField.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleRight;
            this.decimalField.FormKey = null;
            this.decimalField.HasPaddingForErrorIcon = true;
            this.decimalField.Location = new System.Drawing.Point(230, 138);
            this.decimalField.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.decimalField.Name = "decimalField";
            this.decimalField.Size = new System.Drawing.Size(210, 39);
            this.decimalField.TabIndex = 7;
            // 
            // DecimalFieldBindingSource
            // 
            this.DecimalFieldBindingSource.DataSource = typeof(BrariVan.Core.BOM.MappedFieldHelper);
            // 
            // tableLayoutOrganizer1
            // 
            this.tableLayoutOrganizer1.IsSettingTabIndexes = true;
            // 
            // rightMarginPanel
            // 
            this.rightMarginPanel.AutoSize = true;
            this.rightMarginPanel.Controls.Add(this.orderInformationGroupBox);
            this.rightMarginPanel.Controls.Add(this.userDefinedGroupBox);
            this.rightMarginPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.rightMarginPanel.Location = new System.Drawing.Point(0, 0);
            this.rightMarginPanel.MinimumSize = new System.Drawing.Size(0, 438);
            this.rightMarginPanel.Name = "rightMarginPanel";
            this.rightMarginPanel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.rightMarginPanel.Size = new System.Drawing.Size(460, 438);
            this.rightMarginPanel.TabIndex = 2;
            // 
            // PurchasingOrderInformationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(0, 438);
            this.Controls.Add(this.rightMarginPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            metadataLeaf1.ComponentName = "orderInformationGroupBox";
            metadataLeaf1.Id = 2902;
            metadataLeaf1.ThisComponent = this.orderInformationGroupBox;
            metadataLeaf2.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf2.Id = 2903;
            metadataLeaf2.ThisComponent = this.dateRequired;
            metadataLeaf3.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf3.Id = 2904;
            metadataLeaf3.ThisComponent = this.dateReceived;
            metadataLeaf4.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf4.Id = 2905;
            metadataLeaf4.ThisComponent = this.paymentTerms;
            metadataLeaf5.ComponentName = "BrariVanLabeledMemo";
            metadataLeaf5.Id = 6831;
            metadataLeaf5.ThisComponent = this.comments;
            metadataLeaf6.ComponentName = "userDefinedGroupBox";
            metadataLeaf6.Id = 2907;
            metadataLeaf6.ThisComponent = this.userDefinedGroupBox;
            metadataLeaf7.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf7.Id = 2908;
            metadataLeaf7.ThisComponent = this.text1;
            metadataLeaf8.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf8.Id = 2909;
            metadataLeaf8.ThisComponent = this.text2;
            metadataLeaf9.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf9.Id = 2910;
            metadataLeaf9.ThisComponent = this.text3;
            metadataLeaf10.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf10.Id = 2911;
            metadataLeaf10.ThisComponent = this.text4;
            metadataLeaf11.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf11.Id = 2912;
            metadataLeaf11.ThisComponent = this.date1;
            metadataLeaf12.ComponentName = "BrariVanLabeledDateTimePicker";
            metadataLeaf12.Id = 2913;
            metadataLeaf12.ThisComponent = this.date2;
            metadataLeaf13.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf13.Id = 2914;
            metadataLeaf13.ThisComponent = this.integerField;
            metadataLeaf14.ComponentName = "BrariVanLabeledTextBox";
            metadataLeaf14.Id = 2915;
            metadataLeaf14.ThisComponent = this.decimalField;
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
            this.Name = "PurchasingOrderInformationPanel";
            this.Size = new System.Drawing.Size(460, 489);
            this.ConsolidateMetadataIds();
            this.orderInformationGroupBox.ResumeLayout(false);
            this.orderInformationTableLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.purchaseOrderBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.purchaseOrderBillingInfoBindingSource)).EndInit();
            this.userDefinedGroupBox.ResumeLayout(false);
            this.userDefinedTableLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Text1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Text2BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Text3BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Text4BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Date1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Date2BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntegerFieldBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DecimalFieldBindingSource)).EndInit();
            this.rightMarginPanel.ResumeLayout(false);
            this.rightMarginPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource Text1BindingSource;
        private System.Windows.Forms.BindingSource Text2BindingSource;
        private System.Windows.Forms.BindingSource Text3BindingSource;
        private System.Windows.Forms.BindingSource Text4BindingSource;
        private System.Windows.Forms.BindingSource Date1BindingSource;
        private System.Windows.Forms.BindingSource Date2BindingSource;
        private System.Windows.Forms.BindingSource IntegerFieldBindingSource;
        private System.Windows.Forms.BindingSource DecimalFieldBindingSource;
        private Framework.WinForms.TableLayoutOrganizer tableLayoutOrganizer1;
        private Framework.WinForms.BrariVanGroupBox orderInformationGroupBox;
        private System.Windows.Forms.TableLayoutPanel orderInformationTableLayout;
        private Framework.WinForms.BrariVanLabeledDateTimePicker dateRequired;
        private Framework.WinForms.BrariVanLabeledDateTimePicker dateReceived;
        private Framework.WinForms.BrariVanLabeledTextBox paymentTerms;
        private Framework.WinForms.BrariVanLabeledMemo comments;
        private Framework.WinForms.BrariVanGroupBox userDefinedGroupBox;
        private System.Windows.Forms.TableLayoutPanel userDefinedTableLayout;
        private Framework.WinForms.BrariVanLabeledTextBox text1;
        private Framework.WinForms.BrariVanLabeledTextBox text2;
        private Framework.WinForms.BrariVanLabeledTextBox text3;
        private Framework.WinForms.BrariVanLabeledTextBox text4;
        private Framework.WinForms.BrariVanLabeledDateTimePicker date1;
        private Framework.WinForms.BrariVanLabeledDateTimePicker date2;
        private Framework.WinForms.BrariVanLabeledTextBox integerField;
        private Framework.WinForms.BrariVanLabeledTextBox decimalField;
        private System.Windows.Forms.Panel rightMarginPanel;
        private System.Windows.Forms.BindingSource purchaseOrderBindingSource;
        private System.Windows.Forms.BindingSource purchaseOrderBillingInfoBindingSource;
    }
}
