/*
 * Receives all line items of one purchase order and saves the order. Inside a
 * PurchaseOrderDetailWindow, the work goes to that window's OnReceiveAll and no session is opened.
 * Otherwise the current order is loaded in a new database session, the purchasing service receives
 * all its line items and the order is saved. The command enables only for a single selected open
 * order with at least one line item, and it requires the modify purchase order operation.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.BOM;
using BrariVan.Business.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;


namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    [CommandHandler("ReceiveAllPOItems")]
    public sealed class ReceiveAllPOItemsCommand : PurchaseOrderCommand 
    {

        public ReceiveAllPOItemsCommand(ApplicationModule module) : base(module)  { }


        protected override ErrorCode ErrorCode
        {
            get
            {
                return PurchasingModuleErrorCode.ReceiveAllPOItems;
            }
        }

        #region Properties
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool enable = false;

                // Runs on every enablement check, fetching the current order each time; with zero
                // or two orders selected it stays false without fetching.
                if (SelectedPurchaseOrdersCount == 1)
                {
                    PurchaseOrder purchaseOrder = GetCurrentPurchaseOrder(true);
                    // Any line item counts: an open order with three lines enables the command,
                    // while an order with no lines, or one that is not open, does not.
                    bool containsItemsToReceive = purchaseOrder.LineItems.Count > 0;
                    enable = containsItemsToReceive && purchaseOrder.IsOpen;
                }

                return enable;
            }
        }
        #endregion
        #region ICloneable Members

        public override object Clone()
        {
            ReceiveAllPOItemsCommand clone = new ReceiveAllPOItemsCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        #endregion


        #region Methods

        /// <summary>
        /// Authorizes the command to execute
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(PurchasingSecurableOperations.ModifyPurchaseOrder);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // The detail window handles the receive itself, and the early return skips the
            // session, the service call and the save below.
            if (ApplicationWindow is PurchaseOrderDetailWindow)
            {
                ((PurchaseOrderDetailWindow)ApplicationWindow).OnReceiveAll(sender, args);
                return;
            }
            DBSession session = DBSession.OpenNew(TDE.Credentials);
            try
            {
                // Reassigning session to Connect's return lets the using dispose the connected
                // session, while finally closes the opened one if Connect throws.
                using (session = session.Connect())
                {
                    PurchaseOrder purchaseOrder = GetCurrentPurchaseOrder(session);
                    PurchasingAddIn.Instance.PurchasingModule.Service.ReceiveAllLineItems(session, purchaseOrder);
                    // Called only after the service has received the lines, and inside the using
                    // block.
                    SavePurchaseOrder(purchaseOrder);
                }
            }
            finally
            {
                session.Close();
            }
        }
        #endregion


    }
}
