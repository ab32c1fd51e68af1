/*
 * Ties a purchase order editor to its data: the order comes from ParentEditableObject, and its
 * fields, billing info and user-defined field slots are bound to the designer-built controls.
 * PreBindPanelToData must run before BindPanelToData, which reads the cached _purchaseOrder. The
 * numeric text boxes get Parse handlers so typed text is converted before it reaches the bound
 * Value.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public partial class PurchasingOrderInformationPanel : BrariVanPanel
    {
        private const int PurchaseOrderMustBeFullyReceivedMetaId = 3461;
        /// <summary>
        /// Must match the "Text" property name used in the designer bindings, or the Parse handlers
        /// below are never attached.
        /// </summary>
        private const string TextBindingName = "Text";
        private PurchaseOrder _purchaseOrder;

        public PurchasingOrderInformationPanel()
        {
            InitializeComponent();
        }

        public PurchasingOrderInformationPanel(BrariVanForm brariVanForm)
            : base(brariVanForm)
        {
            InitializeComponent();
        }

        protected override void PreBindPanelToData()
        {
            // The cast throws if the parent object is not a PurchaseOrder.
            _purchaseOrder = (PurchaseOrder)ParentEditableObject;
        }

        protected override void BindPanelToData()
        {
            purchaseOrderBindingSource.DataSource = _purchaseOrder;
            purchaseOrderBillingInfoBindingSource.DataSource = _purchaseOrder.BillingInformation;
            BindUserDefinedFields();
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            // The picker shows the current time rather than the bound ReceivedDate value.
            dateReceived.DateTime = DateTime.Now;
        }

        public void BindUserDefinedFields()
        {
            UserDefinedFieldsDictionary userDefinedDictionary = _purchaseOrder.UserDefinedFields;

            // Expects at least four Text slots, two Date slots, one Integer slot and one Double
            // slot in the dictionary.
            Text1BindingSource.DataSource = userDefinedDictionary[UserDefinedFieldType.Text][0];

            Text2BindingSource.DataSource = userDefinedDictionary[UserDefinedFieldType.Text][1];

            Text3BindingSource.DataSource = userDefinedDictionary[UserDefinedFieldType.Text][2];

            Text4BindingSource.DataSource = userDefinedDictionary[UserDefinedFieldType.Text][3];

            Date1BindingSource.DataSource = userDefinedDictionary[UserDefinedFieldType.Date][0];

            Date2BindingSource.DataSource = userDefinedDictionary[UserDefinedFieldType.Date][1];

            IntegerFieldBindingSource.DataSource = userDefinedDictionary[UserDefinedFieldType.Integer][0];

            DecimalFieldBindingSource.DataSource = userDefinedDictionary[UserDefinedFieldType.Double][0];

            // Each call to this public method adds another Parse handler to the same binding.
            Binding doubleBinding = decimalField.DataBindings[TextBindingName];
            if (doubleBinding != null)
            {
                doubleBinding.Parse += doubleFromStringFieldParse;
            }

            Binding intBinding = integerField.DataBindings[TextBindingName];
            if (intBinding != null)
            {
                intBinding.Parse += integerFromStringFieldParse;
            }
        }

        private void integerFromStringFieldParse(object sender, ConvertEventArgs e)
        {
            // Empty input stores null. "42" becomes the int 42. "abc" fails TryParse and stays a
            // string.
            if (e.Value.ToString().Length > 0)
            {
                int result;
                if (Int32.TryParse(e.Value.ToString(), out result))
                    e.Value = result;
            }
            else
                e.Value = null;
        }

        private void doubleFromStringFieldParse(object sender, ConvertEventArgs e)
        {
            if (e.Value.ToString().Length > 0)
            {
                double result;
                // TryParse uses the current culture, so the decimal separator follows the user's
                // locale.
                if (Double.TryParse(e.Value.ToString(), out result))
                    e.Value = result;
            }
            else
                e.Value = null;
        }
    }
}
