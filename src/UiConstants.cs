/*
 * Gathers purchasing UI values: ids for a new or unselected order, the data column name for an
 * order id, permission field names, and integer metadata ids for toolbar commands, menu items and
 * other entries.
 */
using System;
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    public static class UiConstants
    {
        /// <summary>
        /// These are static fields rather than const, so any code can reassign them at runtime, and
        /// they cannot be used as case labels or attribute arguments.
        /// </summary>
        public static int NewPurchaseOrderId = 0;
        public static int NoPurchaseORderSelectedId = -1;
        public static int PurchaseOrderMetadataId = -1;
        public static string PurchaseOrderIDColumnName = "ID";
        public static int IsLockedByMetadataId = -1;
        public static int MorePurchaseOrdersIndicatorMetadataId = -1;

        /// <summary>
        /// These two, unlike the ids, are compile-time const values, so referencing assemblies get
        /// them copied in at build.
        /// </summary>
        internal const string PermitModifyFieldName = "PermitModify";
        internal const string PermitDeleteFieldName = "PermitDelete";
        
        /// <summary>
        /// The toolbar panel's ApplyMetadata passes NewMetadataId for the new-order menu item.
        /// </summary>
        public static int NewMetadataId = 3285;
        public static int OpenMetadataId = 3286;
        public static int DeleteMetadataId = 3287;
        public static int PrintMetadataId = 3288;
        public static int PrintReportMetadataId = 3883;
        public static int CopyMetadataId = 3289;
        public static int EmailRequetorMetadataId = 3290;

        public static int NewMenuItemMetadataId = 520;
        public static int OpenMenuItemMetadataId = 1882;
        public static int DeleteMenuItemMetadataId = 526;
        public static int PrintMenuItemMetadataId = 523;
        public static int PrintReportMenuItemMetadataId = 3852;
        public static int CopyMenuItemMetadataId = 525;
        public static int EmailRequetorMenuItemMetadataId = 3290;


        public static int ReportsMetadataId = 3291;
        public static int MasterItemsMetadataId = 3292;
        public static int ProductTypesMetadataId = 3293;
        public static int VendorsMetadataId = 3294;
        public static int TaxRateMetadataId = 3295;

        // Search Attribute keys
        internal const string PurchaseOrderSearchAttributeKey = "PurchaseOrder";
    }
}
