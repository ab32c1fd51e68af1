/*
 * Looks up the full purchase order info for the first row of a data row array handed to the
 * command as Data and returns it through Result. ExecuteCore reads that row's integer ID column,
 * opens a database session only for the lookup and closes it afterwards. Viewing rights are
 * checked in AuthorizeCommand.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Purchasing;
using BrariVan.Core.BOM;
using BrariVan.Core.Search;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;


using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Core.BOM.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Represents a command used to retrieve the purchase order represented in a datatable.
    /// </summary>
    [CommandHandler("GetPuchaseOrderInfoFromDataRow")]
    public class GetPurchaseOrderInfoFromDataRowCommand : GetEntityFromDataRowCommand
    {
        /// <summary>
        /// Name of the id column; the constructor copies it into the inherited KeyField.
        /// </summary>
        const string KeyFieldName = "ID";

        /// <summary>
        /// The error code
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get
            {
                return PurchasingModuleErrorCode.GetPurchaseOrderInfoFromDataRow;
            }
        }
        public GetPurchaseOrderInfoFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
            KeyField = KeyFieldName;
        }

        /// <summary>
        /// Backed by the base class's untyped _result; the cast yields null when execution found no
        /// rows array.
        /// </summary>
        public PurchaseOrderInfo Result
        {
            get { return (PurchaseOrderInfo)_result; }
            set { _result = value; }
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
            PurchaseOrderInfo info = null;

            // Data must be an array of rows; a single row or any other type makes this null, and
            // Result ends up null.
            BrariVanDataRow[] dataRows = Data as BrariVanDataRow[];

            if (dataRows != null)
            {
                // Only the first row is used, so with three rows passed, only row 0's order is
                // returned. An empty array throws IndexOutOfRangeException here, and the cell must
                // hold a boxed int.
                int entityid = (int)dataRows[0][KeyField];

                DBSession session = DBSession.OpenNew(TDE.Credentials);

                try
                {
                    // Reassigning session to Connect's return lets the using dispose the connected
                    // session. Finally still closes the opened session when Connect throws.
                    using (session = session.Connect())
                    {
                        info = PurchasingAddIn.Instance.PurchasingModule.Service.GetPurchaseOrderInfo(session, entityid);
                    }
                }
                finally
                {
                    session.Close();
                }
            }

            // Assigned on every run that does not throw, so a missing array overwrites any earlier
            // result with null.
            Result = info;
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a clone copy of the object
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            GetPurchaseOrderInfoFromDataRowCommand clone = new GetPurchaseOrderInfoFromDataRowCommand(Module);
            // Inherited state is copied onto the fresh instance; KeyField comes from the clone's
            // constructor.
            base.CloneProperties(clone);
            return clone;
        }

        #endregion
    }
}
