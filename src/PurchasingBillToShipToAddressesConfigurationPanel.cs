#region Using

using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;
using BrariVan.Business.Purchasing;
using BrariVan.Core.Configuration;

#endregion Usings

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public partial class PurchasingBillToShipToAddressesConfigurationPanel : BrariVanConfigurationPanel, IConfigurationPanel
    {
        #region Field(s)

        /// <summary>
        /// This id is also passed to the descriptor, so the panel and its list entry show the same
        /// title.
        /// </summary>
        private const int _panelTitleMetaId = 2148;
        private const int _panelHelpContextId = 1028;

        private PurchasingBillToShipToAddressesConfiguration _purchasingBillToShipToAddressesConfiguration = null;

        #endregion Field(s)

        #region Constructor(s)

        /// <summary>
        /// Default (and only) <see cref="PurchasingBillToShipToAddressesConfigurationPanel">PurchasingBillToShipToAddressesConfigurationPanel</see>
        /// Constructor.
        /// </summary>
        public PurchasingBillToShipToAddressesConfigurationPanel()
        {
            InitializeComponent();

            // This replaces the name the designer gave in InitializeComponent, so it has to come
            // after that call. It must match the key string passed in GetDescriptor, which is the
            // shorter "Address" spelling.
            Name = "PurchasingBillToShipToAddressConfigurationPanel";
            _largeImage = Properties.Resources._47___bill_to_ship_to.ToBitmap();
            _smallIcon = Properties.Resources._47___bill_to_ship_to_small_icon;
            _helpContextId = _panelHelpContextId;

            // The title is looked up once, at construction, through the add-in's localizer.
            _title = PurchasingAddIn.Instance.Localizer.GetLocalizedString(_panelTitleMetaId);
        }

        #endregion Constructor(s)

        #region Public Method(s)

        /// <summary>
        /// Create a default (empty) <see cref="ConfigurationPanelDescriptor">ConfigurationPanelDescriptor</see>
        /// for this type of configuration panel.
        /// </summary>
        /// <returns>A default <see cref="ConfigurationPanelDescriptor">configurationPanelDescriptor</see></returns>
        internal static ConfigurationPanelDescriptor GetDescriptor()
        {
            // The name string here has to equal the Name set in the constructor. The title id is
            // the same one the constructor localizes.
            return new ConfigurationPanelDescriptor(PurchasingConfigurationPanelFactory.Instance, "PurchasingBillToShipToAddressConfigurationPanel", _panelTitleMetaId, Properties.Resources._47___bill_to_ship_to_small_icon);
        }

        /// <summary>
        /// Perform some method(s) (or call some event(s)) that you need to call before you bind
        /// this panel to its data.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            // This must run before BindPanelToData, because that method hands this field to the
            // binding source. If it runs later, the source is given null.
            _purchasingBillToShipToAddressesConfiguration = BrariVan.Business.Purchasing.Purchasing.ConfigurationManager.PurchasingBillToShipToAddressesConfiguration;
        }

        /// <summary>
        /// Bind the panel to its data.
        /// </summary>
        protected override void BindPanelToData()
        {
            // Assigning the instance replaces the design-time type as the data source, so the
            // eight bound text boxes fill from the stored configuration here.
            purchasingBillToShipToBindingSource.DataSource = _purchasingBillToShipToAddressesConfiguration;
        }

        /// <summary>
        /// Perform some method(s) (or call some event(s)) that you need to call after you bind this
        /// panel to its data.
        /// </summary>
        protected override void PostBindPanelToData()
        {
            // hook to the TextBox TextChanged events
            _shipToAddress1BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(AddressTextBox_TextChanged);
            // These handlers are attached only after binding. The initial fill from the data
            // source therefore does not mark the panel as changed.
            _shipToAddress2BrariVanTextBox.TextChanged += new EventHandler(AddressTextBox_TextChanged);
            _shipToAddress3BrariVanTextBox.TextChanged += new EventHandler(AddressTextBox_TextChanged);
            _shipToAddress4BrariVanTextBox.TextChanged += new EventHandler(AddressTextBox_TextChanged);
            _billToAddress1BrariVanLabeledTextBox.TextBox.TextChanged += new EventHandler(AddressTextBox_TextChanged);
            _billToAddress2BrariVanTextBox.TextChanged += new EventHandler(AddressTextBox_TextChanged);
            _billToAddress3BrariVanTextBox.TextChanged += new EventHandler(AddressTextBox_TextChanged);
            _billToAddress4BrariVanTextBox.TextChanged += new EventHandler(AddressTextBox_TextChanged);
        }

        /// <summary>
        /// Handle the TextBox Event to raise the Panel Changed Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void AddressTextBox_TextChanged(object sender, EventArgs eventArgs)
        {
            // Every keystroke raises a change, even one that restores the original text.
            DoPanelChanged(ConfigurationPanelChangeType.Change);
        }

        /// <summary>
        /// Save the changes made within this panel.
        /// </summary>
        public void Save()
        {
            // Save Changes here
            if (IsDirty)
            {
                // This runs only when IsDirty is set, so an untouched panel writes nothing.
                _purchasingBillToShipToAddressesConfiguration.SaveChanges();

                // The Save notice comes after SaveChanges, so a failing save never reports
                // success.
                DoPanelChanged(ConfigurationPanelChangeType.Save);
            }
        }

        /// <summary>
        /// Cancel the changes made within this panel.
        /// </summary>
        public void Cancel()
        {
        }

        #endregion Public Method(s)

        #region IConfigurationPanel Member(s)

        /// <summary>
        /// The name of this panel.
        /// </summary>
        string IConfigurationPanel.Name
        {
            get
            {
                // This returns the Name set in the constructor, not the designer's name.
                return base.Name;
            }
        }

        #endregion IConfigurationPanel Member(s)

        #region Overridden Method(s)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Overridden Method(s)
    }
}
