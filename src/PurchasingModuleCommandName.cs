/*
 * Holds the string keys that name purchasing commands. The toolbar panel indexes
 * ExplorerCommandObservers with them, so matching depends on each key's value, not its field name.
 */
namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public static class PurchasingModuleCommandName
    {
        public const string AddInSampleCommand = "AddInSampleCommand";
        public const string NewPurchaseOrder = "NewPurchaseOrder";
        public const string OpenPurchaseOrder = "OpenPurchaseOrder";
        public const string DeletePurchaseOrder = "DeletePurchaseOrder";
        public const string PrintPurchaseOrder = "PrintPurchaseOrder";
        public const string ReceiveAllPOItems = "ReceiveAllPOItems";
        /// <summary>
        /// Unlike most keys here, the value adds a Command suffix, so code that matches on the
        /// literal must use this exact text.
        /// </summary>
        public const string CopyPurchaseOrder = "CopyPurchaseOrderCommand";
        public const string SearchPurchasing = "SearchPurchasingCommand";

        public const string GetPurchaseOrderIdsFromDataRows = "GetPurchaseOrderIdsFromDataRows";
        public const string OpenLookUpPurchaseOrder = "OpenLookUpPurchaseOrder";
        public const string GetPuchaseOrderInfoFromDataRow = "GetPuchaseOrderInfoFromDataRow";
        public const string EmailRequestor = "EmailRequestor";
        public const string EmailVendor = "EmailVendor";
    }
}
