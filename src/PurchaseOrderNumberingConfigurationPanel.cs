/*
 * Shows the purchase order auto-numbering setting in a configuration panel and saves it. The
 * constructor sets the panel's name, images, help context and localized title. PreBindPanelToData
 * must run before BindPanelToData, because binding reads the configuration field it fills;
 * PostBindPanelToData then hooks the check box so later edits mark the panel as changed.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public partial class PurchaseOrderNumberingConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        private const int _panelTitleMetadataId = 2162;
        private const int _panelHelpContextId = 1029;

        private PurchaseOrderNumberingConfiguration _purchaseOrderNumberingConfiguration;

        public PurchaseOrderNumberingConfigurationPanel()
        {
            InitializeComponent();

            Name = "PurchaseOrderNumberingConfigurationPanel";
            _largeImage = BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources._50___numbering.ToBitmap();
            _smallIcon = BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources._50___numbering_small_icon;
            _helpContextId = _panelHelpContextId;
            
            // The title uses metadata id 2162, the same id GetDescriptor passes, so the panel list
            // entry and the open panel show the same title.
            _title = PurchasingAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetadataId);
        }

        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            return new ConfigurationPanelDescriptor(PurchasingConfigurationPanelFactory.Instance,
                                                    "PurchaseOrderNumberingConfigurationPanel",
                                                    _panelTitleMetadataId,
                                                    BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties.Resources._50___numbering_small_icon);
        }

        #region AbstractBrariVanConfigurationPanel

        protected override void PreBindPanelToData()
        {
            // Fetches the configuration object that both binding and Save use; until this runs the
            // field is null.
            _purchaseOrderNumberingConfiguration = BrariVan.Business.Purchasing.Purchasing.ConfigurationManager.PurchaseOrderNumberingConfiguration;
        }

        protected override void BindPanelToData()
        {
            purchaseOrderNumberingBindingSource.DataSource = _purchaseOrderNumberingConfiguration;
        }

        protected override void PostBindPanelToData()
        {
            // The handler is attached only after binding, so the value that binding pushes into
            // the check box is not reported as a field change.
            _autoNumberingBrariVanCheckBox.CheckedChanged += autoNumberingBrariVanCheckBox_CheckedChanged;
        }

        void autoNumberingBrariVanCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DoPanelChanged(ConfigurationPanelChangeType.FieldData);
        }

        #endregion

        #region IConfigurationPanel Members

        public void Save()
        {
            // Nothing is saved or announced unless the panel is dirty, so Save on an untouched
            // panel does nothing.
            if (IsDirty)
            {
                _purchaseOrderNumberingConfiguration.SaveChanges();
                DoPanelChanged(ConfigurationPanelChangeType.SaveCommitted);
            }
        }

        public void Cancel()
        {
        }

        #endregion
    }
}
