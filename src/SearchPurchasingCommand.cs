/*
 * Runs the purchasing module's search for the command's SearchString and stores the resulting
 * DataSet in Result. A null string throws, and an empty one yields an empty DataSet without
 * touching the database. Otherwise a search handler from the purchasing service is started while a
 * wait dialog tracks it. The search is aborted if the dialog is canceled first, and results are
 * fetched only for a completed search. Authorization and enablement fall through to the base
 * search command.
 */
using System;
using System.Data;
using System.Windows.Forms;

using BrariVan.Core.Search;
using BrariVan.Core.BOM;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security;


using BrariVan.Application.Framework.AOM;
using BrariVan.Application.Framework.WinForms;

using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Function executes the invisible Search Command for the Purchasing Module
    /// </summary>
    [CommandHandler("SearchPurchasingCommand", "Purchasing Module Search Command")]
    public sealed class SearchPurchasingCommand : BrariVan.Application.Framework.AOM.SearchCommand
    {
        public SearchPurchasingCommand(ApplicationModule module) : base(module) { }

        protected override void AuthorizeCommand()
        {
            base.AuthorizeCommand();
        }

        protected override bool IsEnablingPrerequisiteMet
        {
            get
            {
                return base.IsEnablingPrerequisiteMet;
            }
        }
        protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
        {
            if (SearchString == null)
            {
                // Null is rejected, unlike an empty string, which returns an empty result below.
                throw new NullReferenceException("Search string cannot be null");
            }

            if (SearchString.Length <= 0)
            {
                // An empty query yields an empty DataSet, not null; a search that does not
                // complete leaves Result null instead.
                Result = new DataSet();
                return;
            }

            DataSet dataSet = null;

            DBSession session = DBSession.OpenNew(TDE.Credentials);

            try
            {
                using (session = session.Connect())
                {
                    SearchHandler searchHandler = PurchasingAddIn.Instance.PurchasingModule.Service.SearchPurchasing(session, SearchString);
                    // Built from the handler before Search is called; its IsCompleted decides
                    // below both whether to abort and whether to fetch results.
                    SearchEventHandler eventHandler = new SearchEventHandler(searchHandler);

                    searchHandler.Search();

                    // When sender is not a Form, the dialog gets a null owner.
                    Form ownerForm = sender as Form;

                    SearchWaitDialog searchWaitDialog = new SearchWaitDialog(ownerForm, eventHandler);

                    // Aborted only when the dialog was canceled and the search had not already
                    // finished; a search that completes just as cancel is pressed still returns
                    // results.
                    if (searchWaitDialog.DialogCanceled && !eventHandler.IsCompleted)
                    {
                        searchHandler.AbortSearch();
                    }

                    if (eventHandler.IsCompleted)
                    {
                        // Results are read in the same session that ran the search, before that
                        // session is closed.
                        dataSet = PurchasingAddIn.Instance.PurchasingModule.Service.GetPurchasingSearchResults(session, searchHandler);
                    }

                }
            }
            finally
            {
                session.Close();
            }

            // Null when the search did not complete.
            Result = dataSet;
        }

        protected override ErrorCode ErrorCode
        {
            get { return PurchasingModuleErrorCode.SearchPurchasing; }
        }

        #region ICloneable Members
        /// <summary>
        /// Creates a clone copy of the SearchPurchasingCommand
        /// </summary>
        /// <returns>SearchPurchasingCommand</returns>
        public override object Clone()
        {
            SearchPurchasingCommand clone = new SearchPurchasingCommand(Module);
            CloneProperties(clone);
            return clone;
        }
        #endregion
    }
}
