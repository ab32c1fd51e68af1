/*
 * Opens each selected purchase order. It takes the PurchaseOrder objects passed as command
 * arguments or, when the first argument is not one, the selected ids supplied by the base command.
 * A selection larger than a fixed threshold first asks for confirmation in a yes/no warning, and
 * declining opens nothing. Each entry is opened in turn behind a wait cursor, and any failure
 * during opening is rethrown as an ApplicationErrorException carrying the command data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

using BrariVan.Business.Purchasing;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.BOM;

using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Function executes the command to open the selected purchase orders.
    /// </summary>
    [CommandHandler("OpenPurchaseOrder")]
    internal class OpenPurchaseOrderCommand : PurchaseOrderCommand
    {
        /// <summary>
        /// Metadata ids for the confirmation message and its title, passed to ShowDialog along with
        /// the selection count.
        /// </summary>
        private const int _WarnOnEditingManyRowsMessageMetadataId = 798;
        private const int _WarnOnEditingManyRowsMessageTitleMetadataId = 797;
        /// <summary>
        /// The warning appears only above this count: five selected orders open directly, six
        /// prompt first.
        /// </summary>
        private const int _WarnOnEditingManyRowsThreshold = 5;

        public OpenPurchaseOrderCommand(ApplicationModule module) : base(module) { }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                bool enable = false;

                // Enabled by any positive selection count from the base command.
                if (SelectedPurchaseOrdersCount > 0)
                {
                    enable = true;
                }

                return enable;
            }
        }

        /// <summary>
        /// Builds a new list on every read, so ExecuteCore's two reads create two lists. Returns
        /// null unless the first argument is a PurchaseOrder; after that, null and non-order
        /// arguments are skipped, so the arguments order, string, order give a list of two.
        /// </summary>
        private List<PurchaseOrder> SelectedPurchaseOrders
        {
            get
            {
                if ((ArgumentList != null) && (ArgumentList.Count > 0) && (ArgumentList[0] is PurchaseOrder))
                {
                    List<PurchaseOrder> selectedPurchaseOrders = new List<PurchaseOrder>();

                    foreach (object argument in ArgumentList)
                    {
                        if ((argument != null) && (argument is PurchaseOrder))
                        {
                            selectedPurchaseOrders.Add((PurchaseOrder)argument);
                        }
                    }

                    return selectedPurchaseOrders;
                }

                return null;
            }
        }

        /// <summary>
        /// Authorizes the command to execute
        /// </summary>
        protected override void AuthorizeCommand()
        {
            ValidateExecutionAuthorization(PurchasingSecurableOperations.ViewPurchaseOrder);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            System.Windows.Forms.Application.DoEvents();

            // Holds either orders or boxed int ids; the loop below picks the OpenPurchaseOrder
            // overload for each element.
            IList list;

            if (SelectedPurchaseOrders != null)
            {
                list = SelectedPurchaseOrders;
            }
            else
            {
                list = SelectedPurchaseOrderIds;
            }

            if (list.Count > _WarnOnEditingManyRowsThreshold)
            {
                // Shown outside the try, so an exception from the dialog is not wrapped the way
                // open failures are.
                DialogResult result = PurchasingAddIn.Instance.ShowDialog(_WarnOnEditingManyRowsMessageMetadataId, _WarnOnEditingManyRowsMessageTitleMetadataId, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, list.Count);

                if (result == DialogResult.No)
                {
                    return;
                }
            }

            using (new WaitCursor())
            {
                try
                {
                    foreach (object orderOrId in list)
                    {
                        if (orderOrId is PurchaseOrder)
                        {
                            PurchasingAddIn.Instance.PurchasingModule.OpenPurchaseOrder((PurchaseOrder)orderOrId);
                        }
                        else
                        {
                            // Any element that is not an order is unboxed as int, so the id list
                            // must hold boxed ints.
                            PurchasingAddIn.Instance.PurchasingModule.OpenPurchaseOrder((int)orderOrId);
                        }
                    }
                }
                catch (System.Exception exception)
                {
                    // Once one open fails, the remaining entries are not attempted.
                    throw new ApplicationErrorException(exception, CommandErrorCode.InvalidPropertyValue, Data);
                }
            }
        }

        protected override ErrorCode ErrorCode
        {
            get { return PurchasingModuleErrorCode.OpenPurchaseOrder; }
        }

        #region ICloneable Members

        public override object Clone()
        {
            OpenPurchaseOrderCommand clone = new OpenPurchaseOrderCommand(Module);
            CloneProperties(clone);
            return clone;
        }

        #endregion

    }
}
