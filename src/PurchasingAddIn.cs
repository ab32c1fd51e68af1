using BrariVan.Application.Framework.AOM;
using BrariVan.Core.Security;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Represents the Purchasing AddIn.
    /// </summary>
    public sealed class PurchasingAddIn : ApplicationAddIn
    {
        #region Private Fields

        /// <summary>
        /// Identifier of the localized name message returned by NameMetadataId.
        /// </summary>
        private const int NameMetadataIdValue = 1361;

        /// <summary>
        /// The AddInKey value.
        /// </summary>
        public static readonly string Key = typeof(PurchasingAddIn).FullName;           
        private static PurchasingAddIn _instance;
        private PurchasingModule _purchasingModule;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the Instance of the <c>PurchasingAddIn</c>.
        /// </summary>
        public static PurchasingAddIn Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The instance is looked up in the add-in registry under Key and cached. If it
                    // is not registered yet, the result is null and is not cached, so a later call
                    // looks it up again.
                    _instance = TDE.AddIns[Key] as PurchasingAddIn;                    
                }
                return _instance;
            }
        }

        /// <summary>
        /// Gets the <see cref="PurchasingModule"/> that this add-in creates.
        /// </summary>
        public PurchasingModule PurchasingModule
        {
            get
            {
                // The module exists only after LoadModules has run; reading it before then throws
                // instead of returning null.
                if(_purchasingModule == null)
                {
                    throw new PurchasingAddInException(AddInErrorCode.ModuleNotInitialized, "Purchasing");
                }
                return _purchasingModule;
            }
        }

        #endregion        

        #region ApplicationAddIn Members

        /// <summary>
        /// Gets a value that identifies the add-in's Name localized message.
        /// </summary>
        public override int NameMetadataId
        {
            get { return PurchasingAddIn.NameMetadataIdValue; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Performs initialization code for this Add-In.
        /// </summary>
        protected override void InitializeCore()
        {
        }

        /// <summary>
        /// Called by platform infrastructure to allow the Add-In to load any modules that it supports.
        /// </summary>
        public override void LoadModules()
        {
            // The module is kept as the value returned by AddModule, cast back, so the field
            // refers to whatever the base class registered.
            _purchasingModule = (PurchasingModule)base.AddModule(new PurchasingModule(this));
        }

        /// <summary>
        /// Performs clean-up code for this Add-In instance.
        /// </summary>
        protected override void DisposeCore()
        {
        }

        #endregion
    }
}
