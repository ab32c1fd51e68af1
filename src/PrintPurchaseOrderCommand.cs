/*
 * Prints the report for every selected purchase order by handing the report key, the id column and
 * the selected ids to the administration add-in's reporting module. The command enables when at
 * least one order is selected. Any failure is logged and then rethrown as a
 * PurchasingAddInException with this command's error code.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Reporting;
using BrariVan.Core.BOM.Purchasing;

using BrariVan.Framework.ErrorHandling;

using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Represents a command used to print a purchase order.
    /// </summary>
    [CommandHandler("PrintPurchaseOrder")]
    public sealed class PrintPurchaseOrderCommand : PurchaseOrderCommand
    {
        #region Constants
        /// <summary>
        /// Public constant: assemblies that reference it compile the value into their own code, so
        /// changing it means rebuilding them too.
        /// </summary>
        public const string PurchaseOrderPrintingReportKey = "PO_po.rpt";
        /// <summary>
        /// Column name handed to PrintEntityReport together with the selected ids.
        /// </summary>
        private const string PurchaseOrderIdReportColumn = "PURCHASE.ID";
        #endregion

        #region Constructors
        public PrintPurchaseOrderCommand(ApplicationModule module)
            : base(module)
        {

        }
        #endregion

        #region Properties
        protected override ErrorCode ErrorCode
        {
            get { return PurchasingModuleErrorCode.PrintPurchaseOrder; }
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // One or more selected orders enable printing, and all of their ids go into a
                // single print call.
                return SelectedPurchaseOrdersCount >= 1;
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            PrintPurchaseOrderCommand clone = new PrintPurchaseOrderCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        #endregion

        #region Methods

        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            try
            {
                AdministrationAddIn.Instance.ReportingModule.PrintEntityReport(PurchaseOrderPrintingReportKey, PurchaseOrderIdReportColumn, SelectedPurchaseOrderIds);
            }
            catch (Exception exception)
            {
                // Logged here before wrapping, so the original exception is recorded even when
                // callers see only the wrapper.
                Log.Error(exception);
                throw new PurchasingAddInException(exception, ErrorCode);
            }
        }
        #endregion
    }
}
