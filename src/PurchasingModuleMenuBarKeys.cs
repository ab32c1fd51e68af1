/*
 * Pairs each purchasing menu entry's dotted menu-path key, grouped by File, Edit and Tools, with
 * an integer id. It also defines keyboard shortcuts built by OR-ing System.Windows.Forms.Keys
 * flags.
 */
using System.Windows.Forms;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
    {
    public static class PurchasingModuleMenuBarKeys
        {
        #region File Menu

        public const string NewOrder = "File.NewOrder";
        public const int NewOrderId = 3282;

        public const string PrintDefault = "File.PrintDefault";
        public const int PrintDefaultId = 3853;

        public const string Print = "File.Print";
        /// <summary>
        /// PrintId 523 and PrintReportId 3852 repeat UiConstants.PrintMenuItemMetadataId and
        /// PrintReportMenuItemMetadataId, so changing one side means changing the other.
        /// </summary>
        public const int PrintId = 523;

        public const string PrintReport = "File.PrintReport";
        public const int PrintReportId = 3852;

        /// <summary>
        /// This combines to Ctrl+Shift+P. It differs from PrintOrderShortcutKeys, which is Ctrl+P,
        /// only by the Shift flag.
        /// </summary>
        public const Keys newOrderShortcutKey = Keys.P | Keys.Control | Keys.Shift;

        #endregion

        #region Edit Menu

        public const string RetireOrder = "Edit.RetireOrder";
        public const int RetireOrderId = 2700;

        public const string Open = "Edit.Open";
        /// <summary>
        /// OpenId 1882 and DeleteId 526 match UiConstants.OpenMenuItemMetadataId and
        /// DeleteMenuItemMetadataId.
        /// </summary>
        public const int OpenId = 1882;

        public const string Delete = "Edit.Delete";
        public const int DeleteId = 526;

        public const Keys OpenShortcutKeys = Keys.O | Keys.Control;
        public const Keys PrintOrderShortcutKeys = Keys.P | Keys.Control;
        /// <summary>
        /// This shortcut is the Delete key alone, with no modifier flag.
        /// </summary>
        public const Keys DeleteOrderShortcutKeys = Keys.Delete;

        #endregion

        #region Tools Menu

        public const string SearchPurchasing = "Tools.Search";
        public const int SearchPurchasingId = 536;

        public const string CopyPurchaseOrder = "Tools.Copy";
        /// <summary>
        /// This id has the same value, 3289, as UiConstants.CopyMetadataId.
        /// </summary>
        public const int CopyPurchaseOrderId = 3289;


        public const string EmailRequestor = "Tools.EmailRequestor";
        public const int EmailRequestorId = 3283;

        public const Keys SearchOrdersShortcutKeys = Keys.F | Keys.Control;
        public const Keys CopyOrderShortcutKeys = Keys.C | Keys.Control;
        public const Keys EmailRequestorShortcutKeys = Keys.E | Keys.Control;
        #endregion

        }
    }
