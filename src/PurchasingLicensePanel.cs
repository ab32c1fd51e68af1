using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <example>
    /// This example illustrates the main concepts essential to writing a BrariVan
    /// panel that uses the BrariVanGrid control.  Follow the MetadataIds property
    /// to see how to properly name your panel and grid.  The BindPanelToData
    /// method show how to initialize graphically the grid.  The BrariVanGrid control
    /// automatically determines which columns to show (by using the LicenseSearchResult object defined in BOM).  Follow the
    /// ViewKey property to see how to give a unique ID to your grid in
    /// the application so that users can save and share grid layouts (as named views)
    /// with other users.
    /// </example>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Class inherits from BrariVanPanel.")]
    public partial class PurchasingLicensePanel : BrariVanPanel
    {
        private SoftwareLicenseCollection _licenses;
        private PurchaseOrder _purchaseOrder;

        #region Panel Construction and Initialization Methods /////////////////////////////

        /// <summary>
        /// This constructor leaves the order and license fields null, so binding or refreshing
        /// through it would fail.
        /// </summary>
        public PurchasingLicensePanel()
        {
            InitializeComponent();
        }

        public PurchasingLicensePanel(BrariVanForm parentForm)
            : base(parentForm)
        {
            InitializeComponent();
            // The parent's editable object must be a PurchaseOrder; any other type throws here,
            // and the refresh methods rely on this field being set.
            _purchaseOrder = (PurchaseOrder)ParentEditableObject;

            _licenses = new SoftwareLicenseCollection();
        }

        /// <summary>
        /// Runs the search before BindPanelToData so the first grid binding already holds the
        /// order's licenses.
        /// </summary>
        protected override void PreBindPanelToData()
        {
            base.PreBindPanelToData();
            
            // Initialize the grid based on the parent object
            UpdateLicenses();
            
        }

        protected override void BindPanelToData()
        {
            base.BindPanelToData();

            // The grid is bound to the current collection; UpdateLicenses replaces that collection
            // and rebinds rather than editing it in place.
            licenseGrid.InitializeGrid(TDE.Credentials, _licenses);

            // The following two lines are necessary if you need to open a detail 
            // window right after this panel is placed on it.  The Saved event will 
            // make the panel update the grid after the detail window is saved.  The
            // handler is defined below in this file.  You could put this code in
            // the designer of the detail window, but it will be the same for most panels
            // using the BrariVanGrid control.
            if (ParentBrariVanForm != null && ParentBrariVanForm is BrariVanDetailWindow)
            {
                ((BrariVanDetailWindow)ParentBrariVanForm).Saved += new EventHandler<EditableObjectChangeEventArgs>(this.OnParentFormSaved);
            }
        }

        protected override void PostBindPanelToData()
        {
            base.PostBindPanelToData();
            // Every later add, remove or edit of a line item triggers a fresh license search
            // through the handler below.
            _purchaseOrder.LineItems.ListChanged +=new ListChangedEventHandler(LineItems_ListChanged);
            

        }
        #endregion //////////////////////////////////////////////////////

        void LineItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateLicenses();
        }
        /// <summary>
        /// This method responds to the Saved event to update the grid after the
        /// parent window is saved.
        /// </summary>
        private void OnParentFormSaved(object sender, EditableObjectChangeEventArgs e)
        {
            UpdateLicenses();
        }

        /// <summary>
        /// This method updates the grid by searching for another set of software licenses.  If that set differs from the prior
        /// set, then the Grid is re-initialized.
        /// </summary>
        private void UpdateLicenses()
        {
            // A blank or whitespace-only order number skips the lookup entirely, so the grid keeps
            // whatever list it last showed.
            if (_purchaseOrder.Number != null && _purchaseOrder.Number.Trim().Length > 0)
            {
                // The session is opened per refresh and disposed before returning, so each
                // line-item change or save costs one connect and one search.
                using (DBSession dbSession = ParentDBSession.Connect())
                {
                    SoftwareLicenseCollection newLicenses = PurchasingAddIn.Instance.PurchasingModule.Service.FindSoftwareLicenses(dbSession, _purchaseOrder.Number);        
                    // An unchanged set of licenses (the same ids in the same order) leaves the old
                    // collection and grid untouched; any other set rebinds the grid to the new
                    // collection.
                    if (!newLicenses.Select(license => license.Id).SequenceEqual(_licenses.Select(license => license.Id)))
                    {
                        _licenses = newLicenses;
                        licenseGrid.InitializeGrid(TDE.Credentials, _licenses);
                    }
                }
            }
        }
    }
}
