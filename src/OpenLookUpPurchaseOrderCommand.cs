/*
 * Opens a purchase order chosen in a lookup combo box, either from a PurchaseOrder passed as the
 * first command argument or from the base command's info object. An argument order takes priority.
 * Failing that, an info object with a nonzero id is opened by id, and one with id zero brings up a
 * warning dialog that names its number. The command enables only when an argument order is
 * present, and any failure is rethrown as an ApplicationErrorException carrying the command data.
 */
using System;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

using BrariVan.Business.Purchasing;

using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Purchasing;

using BrariVan.Framework.ErrorHandling;

using BrariVan.Utility.Common.Logging;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Function executes the command to open the associated purchase order.
    /// </summary>
    [CommandHandler("OpenLookUpPurchaseOrder")]
    public class OpenLookUpPurchaseOrderCommand : ComboBoxOpenEntityCommand<PurchaseOrderInfo, PurchaseOrder>
    {

        #region Constants 
        /// <summary>
        /// An info object with this id is not opened; the not-found warning is shown instead.
        /// </summary>
        private const int ZeroPurchaseOrderId = 0;
        /// <summary>
        /// Numeric ids passed to ShowDialog for the caption and the message of the not-found
        /// warning.
        /// </summary>
        private const int PurchaseOrderNotFoundDialogCaption = 7093;
        private const int PurchaseOrderNotFoundDialogMessage = 7094;
        #endregion

        public OpenLookUpPurchaseOrderCommand(ApplicationModule module) : base(module) { }

        #region Properties 

        /// <summary>
        /// Null unless the first argument is a PurchaseOrder. Later arguments are ignored, so a
        /// list starting with a string yields null even if a later entry is an order.
        /// </summary>
        private PurchaseOrder SelectedPurchaseOrder
        {
            get
            {
                PurchaseOrder selectedPurchaseOrder = null;
                if ((ArgumentList != null) && (ArgumentList.Count > 0) && (ArgumentList[0] is PurchaseOrder))
                {
                    selectedPurchaseOrder = ArgumentList[0] as PurchaseOrder;
                }
                return selectedPurchaseOrder;
            }
        }

        public PurchaseOrderInfo PurchaseOrderInfo
        {
            get { return base.InfoObject; }
        }

        #endregion
        #region ICloneable Members

        public override object Clone()
        {
            OpenLookUpPurchaseOrderCommand clone = new OpenLookUpPurchaseOrderCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        #endregion

        #region Base Class Overrides 
        protected override ErrorCode ErrorCode
        {
            get
            {
                return PurchasingModuleErrorCode.OpenPurchaseOrder;
            }
        }

        /// <summary>
        /// Authorizes the command to execute
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(PurchasingSecurableOperations.ViewPurchaseOrder);
        }
        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                // Only an argument order enables the command; the info object fallback in
                // ExecuteCore plays no part here.
                return (SelectedPurchaseOrder != null);
            }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            // Lets pending window messages be processed before the wait cursor appears and the
            // open begins.
            System.Windows.Forms.Application.DoEvents();

            using (new WaitCursor())
            {
                try
                {
                    if (SelectedPurchaseOrder != null)
                    {
                        PurchasingAddIn.Instance.PurchasingModule.OpenPurchaseOrder(SelectedPurchaseOrder);
                    }
                    else if (InfoObject != null)
                    {
                        // Example: an info object with id 0 and number 100 shows the warning with
                        // 100 instead of opening anything.
                        if (InfoObject.Id != ZeroPurchaseOrderId)
                        {
                            PurchasingAddIn.Instance.PurchasingModule.OpenPurchaseOrder(InfoObject.Id);
                        }
                        else
                        {
                            PurchasingAddIn.Instance.ShowDialog(PurchaseOrderNotFoundDialogMessage, PurchaseOrderNotFoundDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning, InfoObject.Number);

                        }

                    }
                }
                catch (Exception exception)
                {
                    // Any exception, including one from the dialog, is wrapped with the
                    // InvalidPropertyValue code and the command's Data. When there is neither an
                    // argument order nor an info object, nothing is opened and nothing is thrown.
                    throw new ApplicationErrorException(exception, CommandErrorCode.InvalidPropertyValue, Data);
                }
            }
        }
        #endregion
    }
}
