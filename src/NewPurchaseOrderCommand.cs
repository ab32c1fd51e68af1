/*
 * Creates a new purchase order through the purchasing service and wraps it in an entity that is
 * then activated, all behind a wait cursor. The service call runs in a short-lived database
 * session that is disposed before the entity is built. A null order from the service becomes a
 * PurchasingException carrying this command's error code. Elapsed time is logged and shown as
 * status text only when timing logging is enabled.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Purchasing;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.DataAccess;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

using BrariVan.Core.Search;
using BrariVan.Core.Security;


namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Represents a command for creating a new order.
    /// </summary>
    [CommandHandler("NewPurchaseOrder")]
    public sealed class NewPurchaseOrderCommand : CreateEntityCommand
    {
        public NewPurchaseOrderCommand(ApplicationModule module)
            : base(module)
        {

        }

        /// <summary>
        /// Authorizes the command to execute
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(PurchasingSecurableOperations.AddPurchaseOrder);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            using (WaitCursor ws = new WaitCursor())
            {
                // Spans the session, the build and the activation; it is stopped right after
                // Activate, before any logging.
                Stopwatch watch = new Stopwatch();
                PurchaseOrder purchaseOrder = null;
                // The session is scoped to the build call alone: OpenNew, then Connect, disposed
                // when the using ends.
                using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
                {

                    purchaseOrder = PurchasingAddIn.Instance.PurchasingModule.Service.BuildPurchaseOrder(session, false);
                }

                if (purchaseOrder != null)
                {
                    // Wrapped with the Load change type before Activate is called on it.
                    PurchaseOrderEntity entity = new PurchaseOrderEntity(purchaseOrder, EditableObjectChangeType.Load);
                    entity.Activate();
                    watch.Stop();

                    if (Log.IsTimingLoggingEnabled)
                    {
                        // string.Format with no arguments returns the text unchanged. The same
                        // text goes to the timing log and, with the elapsed seconds appended, to
                        // the status display.
                        string msg = string.Format("New purchase order created");
                        Log.Timing(watch, msg);
                        TDE.ShowStatus(msg + " in " + watch.ElapsedSeconds() + " secs.");
                    }
                }
                else
                {
                    // Thrown inside the wait-cursor using, so the cursor is disposed as the
                    // exception leaves.
                    throw new PurchasingException(ErrorCode);
                }

            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return PurchasingModuleErrorCode.NewPurchaseOrder; }
        }

        #region ICloneable Members

        public override object Clone()
        {
            NewPurchaseOrderCommand clone = new NewPurchaseOrderCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        #endregion

    }
}
