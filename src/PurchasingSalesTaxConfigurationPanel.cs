/*
 * Edits the purchase-order sales tax settings: it fetches the shared sales tax configuration
 * object, binds it to the tax rate text box and the shipping-tax check box laid out in
 * InitializeComponent, flags edits as DataModified and writes them back through SaveChanges on
 * Save. Loading in PreBindPanelToData has to come before BindPanelToData.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties;
using BrariVan.Business.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public partial class PurchasingSalesTaxConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        /// <summary>
        /// Used for both the panel title and the descriptor, so the panel heading and its entry
        /// come from the same localized string id.
        /// </summary>
        private const int _panelTitleMetaId = 2165;
        /// <summary>
        /// Same id as the metadata leaf that InitializeComponent registers for
        /// _salesTaxBrariVanLabel.
        /// </summary>
        private const int _labelSaleTaxMetaId = 2166;
        private const int _panelHelpContextId = 1030;

        private PurchasingSalesTaxConfiguration _purchasingSalesTaxConfiguration;

        public PurchasingSalesTaxConfigurationPanel()
        {
            InitializeComponent();

            Name = "PurchasingSalesTaxConfigurationPanel";

            _largeImage = Resources.TaxRate_48x48;
            _smallIcon = Resources.TaxRate_16x16;
            _helpContextId = _panelHelpContextId;

            _title = PurchasingAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetaId);
            // Replaces the fixed English text set in InitializeComponent with the localized
            // string.
            _salesTaxBrariVanLabel.Text = PurchasingAddIn.Instance.Localizer.GetLocalizedString(_labelSaleTaxMetaId);
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(
                   PurchasingConfigurationPanelFactory.Instance,
                   "PurchasingSalesTaxConfigurationPanel",
                   _panelTitleMetaId,
                   Resources.TaxRate_16x16);
        }

        protected override void PreBindPanelToData()
        {
            // BindPanelToData assigns this field to the binding source, so if it runs first the
            // source gets null.
            _purchasingSalesTaxConfiguration = BrariVan.Business.Purchasing.Purchasing.ConfigurationManager.PurchasingSalesTaxConfiguration;
        }

        protected override void BindPanelToData()
        {
            purchasingSalesTaxBindingSource.DataSource = _purchasingSalesTaxConfiguration;
        }

        protected override void PostBindPanelToData()
        {
            // The text box commits to POTaxRate only on validation, but this handler marks the
            // panel modified on every keystroke.
            _taxRateBrariVanLabeledTextBox.TextBox.TextChanged += PurchasingSalesTaxPanelChanged;
            _enableTaxCalculationsBrariVanCheckBox.CheckedChanged += PurchasingSalesTaxPanelChanged;
        }

        private void PurchasingSalesTaxPanelChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.DataModified);
        }

        #region IConfigurationPanel Members

        public void Save()
        {
            // When the panel is not dirty, nothing is saved and no DataSaved change is raised.
            if (IsDirty)
            {
                _purchasingSalesTaxConfiguration.SaveChanges();

                DoPanelChanged(ConfigurationPanelChangeType.DataSaved);
            }
        }

        #endregion

        #region IConfigurationPanel Members

        public void Cancel()
        {
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
