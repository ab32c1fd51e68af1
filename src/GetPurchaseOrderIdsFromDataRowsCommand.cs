/*
 * Reads the integer ID column of one data row handed to the command as Data. It asks the
 * purchasing service for that order's info in a fresh database session and exposes the id through
 * Result. ExecuteCore passes Data to RetrieveAndVerifyId, which owns the session from open to
 * close.
 */
using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Business.Purchasing;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Reporting;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;
using BrariVan.Core.Search;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;



namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Represents a command used to retrieve the purchase order ids of the purchase orders represented in a datatable.
    /// </summary>
    [CommandHandler("GetPurchaseOrderIdsFromDataRows")]
    public sealed class GetPurchaseOrderIdsFromDataRowsCommand : GetEntityFromDataRowCommand
    {
        /// <summary>
        /// Column holding the purchase order id; the constructor copies it into the inherited
        /// KeyField used to index the row.
        /// </summary>
        const string KeyFieldName = "ID";

        /// <summary>
        /// The error code
        /// </summary>
        protected override ErrorCode ErrorCode
        {
            get
            {
                return PurchasingModuleErrorCode.GetPurchaseOrderIdsFromDataRows;
            }
        }
        public GetPurchaseOrderIdsFromDataRowsCommand(ApplicationModule module)
            : base(module)
        {
            KeyField = KeyFieldName;
        }

        /// <summary>
        /// Backed by the shared untyped _result; unboxing it as int means anything other than a
        /// boxed int, including null before execution, throws on read.
        /// </summary>
        public int Result
        {
            get { return (int)_result; }
            set { _result = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="BrariVan.Application.Framework.AOM.CommandExecutionEventArgs"/> instance containing the event data.</param>
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            Result = RetrieveAndVerifyId(Data as BrariVanDataRow);
        }

        /// <summary>
        /// A null row leaves the id at 0, and the service is still queried with 0; the method
        /// returns the id read from the row.
        /// </summary>
        private int RetrieveAndVerifyId(BrariVanDataRow dataRow)
        {
            int result = 0;

            if (dataRow != null)
            {
                // Unboxing cast: the cell must hold a boxed int, so a DBNull or a long value
                // throws InvalidCastException.
                result = (int)dataRow[KeyField];
            }

            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            {
                // Connect's return replaces the variable, so the using block disposes the
                // connected session; finally closes whichever session the variable holds, which is
                // still the opened one if Connect throws.
                using (session = session.Connect())
                {
                    PurchasingAddIn.Instance.PurchasingModule.Service.GetPurchaseOrderInfo(session, result);
                }
            }
            finally
            {
                session.Close();
            }

            return result;
        }

        #region ICloneable Members

        /// <summary>
        /// Creates a clone copy of the object
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            GetPurchaseOrderIdsFromDataRowsCommand clone = new GetPurchaseOrderIdsFromDataRowsCommand(Module);
            // Copies inherited command state onto the fresh instance; KeyField is already set by
            // the clone's constructor.
            CloneProperties(clone);
            return clone;
        }

        #endregion
    }
}
