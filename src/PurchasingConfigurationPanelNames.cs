namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
	{
	/// <summary>
	/// A class holding the names for all the permission panels applisting in this module.
	/// </summary>
	/// <remarks>We use this to ensure uniqueness of the names across the whole program.</remarks>
	public static class PurchasingConfigurationPanelNames
		{
		// General
        public const string PurchasingLandingConfigurationPanel = "PurchasingLandingConfigurationPanel";

		// Notification
        public const string PurchasingNotificationFieldsConfigurationPanel = "PurchasingNotificationFieldsConfigurationPanel";
        /// <summary>
        /// Each value equals its constant's name, so the string stays unique as long as the
        /// identifier is unique in this class.
        /// </summary>
        public const string PurchaseOrderNumberingConfigurationPanel = "PurchaseOrderNumberingConfigurationPanel";
        public const string PurchasingBillToShipToAddressConfigurationPanel = "PurchasingBillToShipToAddressConfigurationPanel";

        /// <summary>
        /// Consumers look panels up by these exact strings, so renaming a value breaks lookups even
        /// when the constant name is kept.
        /// </summary>
        public const string PurchasingSalesTaxConfigurationPanel = "PurchasingSalesTaxConfigurationPanel";
	
        // Print Out Configurations
        public const string PurchaseOrderPrintOutputConfigurationPanel = "PurchaseOrderPrintOutputConfigurationPanel";
        
        }
	}
