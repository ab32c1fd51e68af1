using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Purchase Order module ErrorCode.
    /// </summary>
    public sealed class PurchasingModuleErrorCode : ErrorCode
    {
        /// <summary>
        /// Private so that the set of codes is fixed to the static fields below. Each code is a
        /// unique "Module.Purchasing.NNN" string; keep them unique when adding new ones.
        /// </summary>
        private PurchasingModuleErrorCode(string code)
            : base(code)
        {
        }
        #region Public Members

        /// <summary>
        /// Failed to create a new Line Item
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to create a new Line Item.")]
        public static readonly PurchasingModuleErrorCode AddLineItem = new PurchasingModuleErrorCode("Module.Purchasing.001");

        /// <summary>
        /// Failed to Delete a Line Item
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to delete a Line Item.")]
        public static readonly PurchasingModuleErrorCode DeleteLineItem = new PurchasingModuleErrorCode("Module.Purchasing.002");

        /// <summary>
        /// Failed to Open a Line Item.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to open the Line Item.")]
        public static readonly PurchasingModuleErrorCode OpenLineItem = new PurchasingModuleErrorCode("Module.Purchasing.003");

        /// <summary>
        /// Failed to search for a Purchase Order.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to search for a Purchase Order.")]
        public static readonly PurchasingModuleErrorCode SearchPurchasing = new PurchasingModuleErrorCode("Module.Purchasing.004");

        /// <summary>
        /// Failed to create a new Purchase Order.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to create a new Purchase Order.")]
        public static readonly PurchasingModuleErrorCode NewPurchaseOrder = new PurchasingModuleErrorCode("Module.Purchasing.005");

        /// <summary>
        /// Failed to Delete a Purchase Order.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to delete a Purchase Order.")]
        public static readonly PurchasingModuleErrorCode DeletePurchaseOrder = new PurchasingModuleErrorCode("Module.Purchasing.006");

        /// <summary>
        /// Failed to Print a Purchase Order.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to print a Purchase Order.")]
        public static readonly PurchasingModuleErrorCode PrintPurchaseOrder = new PurchasingModuleErrorCode("Module.Purchasing.007");

        /// <summary>
        /// Failed to email the requestor of a Purchase Order.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to email the requestor of a Purchase Order.")]
        public static readonly PurchasingModuleErrorCode EmailRequestor = new PurchasingModuleErrorCode("Module.Purchasing.008");

        /// <summary>
        /// Failed to email the vendor on a Purchase Order.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to email the vendor on a Purchase Order.")]
        public static readonly PurchasingModuleErrorCode EmailVendor = new PurchasingModuleErrorCode("Module.Purchasing.009");

        /// <summary>
        /// Failed to Receive a Purchase Order.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to set all line items of a Purchase Order to received status.")]
        public static readonly PurchasingModuleErrorCode ReceiveAllPOItems = new PurchasingModuleErrorCode("Module.Purchasing.010");

        /// <summary>
        /// Failed to Copy a Purchase Order.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to copy a Purchase Order.")]
        public static readonly PurchasingModuleErrorCode CopyPurchaseOrder = new PurchasingModuleErrorCode("Module.Purchasing.011");

        /// <summary>
        /// Failed to Open a Purchase Order.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to open a Purchase Order.")]
        public static readonly PurchasingModuleErrorCode OpenPurchaseOrder = new PurchasingModuleErrorCode("Module.Purchasing.012");

        /// <summary>
        /// Failed to retrieve Purchase Orders from the data grid.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to retrieve Purchase Orders from the data grid")]
        public static readonly PurchasingModuleErrorCode GetPurchaseOrderIdsFromDataRows = new PurchasingModuleErrorCode("Module.Purchasing.014");

        /// <summary>
        /// Failed to Close the Copy Purchase Order dialog box.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while closing the Copy Purchase Order dialog")]
        public static readonly PurchasingModuleErrorCode CloseCopyPurchaseOrder = new PurchasingModuleErrorCode("Module.Purchasing.015");

        /// <summary>
        /// Failed to receive Purchase Order items.
        /// </summary>
        [DefaultErrorMessage("An unexpected error occurred while trying to receive items against a line item")]
        public static readonly PurchasingModuleErrorCode ReceiveItems = new PurchasingModuleErrorCode("Module.Purchasing.017");

        /// <summary>
        /// Failed to get Purchase Order info from a data row.
        /// </summary>
        [DefaultErrorMessage("Error getting purchase order info from data row")]
        public static readonly PurchasingModuleErrorCode GetPurchaseOrderInfoFromDataRow = new PurchasingModuleErrorCode("Module.Purchasing.018");
        #endregion

    }
}
