/*
 * Deletes the selected purchase orders after a yes/no confirmation that lists their numbers.
 * ExecuteCore loads the orders and handles each one in turn: it closes the order's editor window,
 * checks the delete permission, locks the order through the service and deletes it. All of this
 * runs inside one transaction that is committed once the loop ends. Deleted ids go out in a
 * PurchaseOrderDeleted event. When any order was skipped, an ActionOutcomeDialog lists the outcome
 * recorded for each processed order. Result becomes true only when execution runs to the end.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan .Framework.ErrorHandling;
using BrariVan.Business.Purchasing;
using BrariVan.Core.Localization;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	[CommandHandler("DeletePurchaseOrder")]
	public sealed class DeletePurchaseOrderCommand : PurchaseOrderCommand
	{
		/// <summary>
		/// Metadata ids for the localized confirmation prompt and its caption, read by AskUser.
		/// </summary>
		private const int DeletePOPromptMetaDataId = 3305;
		private const int DeletePODialogCaptionMetaDataId = 3304;
		private const int InsufficientRightsDialogCaptionMetadataId = 1422;
		private const int InsufficientRightsDialogMessageMetadataId = 1423;

		#region Constructor
		public DeletePurchaseOrderCommand(ApplicationModule module) : base(module) { }
		#endregion

		protected override ErrorCode ErrorCode
		{
			get { return PurchasingModuleErrorCode.DeletePurchaseOrder; }
		}

		#region Safe Command
		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool result = false;
				// With several rows selected, the command is enabled without checking rights.
				// Per-order permission is checked in ExecuteCore, and refused orders are reported
				// instead of deleted.
				if (SelectedPurchaseOrdersCount > 1)
				{
					result = true;
				}
				else if (SelectedPurchaseOrdersCount == 1 && CanDeleteSelectedPurchaseOrder)
				{
					result = true;
				}
				return result;
			}
		}
		#endregion
		
		public override object Clone()
		{
			DeletePurchaseOrderCommand result = new DeletePurchaseOrderCommand(Module);
			CloneProperties(result);
			return result;
		}

		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(PurchasingSecurableOperations.DeletePurchaseOrder);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			Result = false; // In case of an error or a cancellation, the Result is set to false
			if (SelectedPurchaseOrdersCount < 1)
			{
				// No PO has been selected
				return; 
			}
			ArrayList poOutcomes = new ArrayList();
			// Counts orders skipped because of a lock or missing rights. A nonzero count is what
			// brings up the outcome dialog.
			int idNotDeletedCount = 0;

			using (DBSession session = DBSession.OpenNew(TDE.Credentials).Connect())
			{
				try
				{
					// A No answer marks the execution as cancelled before any order is loaded or
					// the transaction begins.
					if (!AskUser(session))
					{
						args.Cancel = true;
						return;
					}

					using (new WaitCursor())
					{
						IdCollection deletedPurchaseOrderIds = new IdCollection();
						PurchaseOrderCollection poCollection = FetchSelectedPurchaseOrders(session);

						session.BeginTransaction();

						foreach (PurchaseOrder poToDelete in poCollection)
						{
							try
							{
								// Closing the order's editor window may not succeed, so a second
								// lookup follows to detect a window that stayed open.
								IEditor poDetailWindow = TDE.FindOpenedEditor(PurchaseOrderDetailWindow.BuildWindowIdentifier(poToDelete.Id));
								if (poDetailWindow != null)
								{
									// Locked by the current user
									poDetailWindow.Close();
								}
								// A window that stayed open cancels the whole execution and rolls
								// back, undoing deletions already made earlier in this loop.
								if (TDE.FindOpenedEditor(PurchaseOrderDetailWindow.BuildWindowIdentifier(poToDelete.Id)) != null)
								{
									// PO Window Cancelled Closing
									args.Cancel = true;
									session.RollbackTransaction();
									return;
								}

								if (CanDeletePurchaseOrder(poToDelete.Id))
								{

									// When LockPurchaseOrder returns false, the order is recorded
									// as failed with its LockedBy text and is not deleted.
									if (PurchasingAddIn.Instance.PurchasingModule.Service.LockPurchaseOrder(session, poToDelete))
									{
										// PurchaseOrder was not locked by another user
										PurchasingAddIn.Instance.PurchasingModule.Service.DeletePurchaseOrder(session, poToDelete);
										deletedPurchaseOrderIds.Add(poToDelete.Id);
										poOutcomes.Add(new OutcomeSummary(poToDelete.Number, Outcome.Deleted, Reason.None));

									}
									else
									{
										// PurchaseOrder is locked by another User
										string lockedBy = string.Format("Locked by {0}", poToDelete.LockedBy);
										poOutcomes.Add(new OutcomeSummary(poToDelete.Number, Outcome.Failed, Reason.Deleted, lockedBy));
										idNotDeletedCount++;
									}
								}
								else
								{
									// Client doesn't have permission to delete
									string purchaseOrderIdentifier = poToDelete.Id.ToString();
									// The outcome names the order by Number when it has one, else
									// by Id. For example, an order with Id 12 and an empty Number
									// shows as "12".
									if (!String.IsNullOrEmpty(poToDelete.Number))
									{
										purchaseOrderIdentifier = poToDelete.Number;
									}
									poOutcomes.Add(new OutcomeSummary(purchaseOrderIdentifier, Outcome.Failed,
																		Reason.InsufficientRights));
									idNotDeletedCount++;
								}
							}
							catch (Exception generalException)
							{
								// Any exception rolls back every deletion of this run and is
								// rethrown wrapped together with the command's Data.
								session.RollbackTransaction();
								throw new ApplicationErrorException(generalException, CommandErrorCode.InvalidPropertyValue,
																	Data);
							}
						}

						// The commit happens even when some orders were skipped. For example,
						// three selected orders with one refused give two ids in the event and an
						// idNotDeletedCount of 1.
						session.SaveChanges();
						session.CommitTransaction();
						int[] removedIds = new int[deletedPurchaseOrderIds.Count];
						deletedPurchaseOrderIds.CopyTo(removedIds);
						PurchasingAddIn.Instance.PurchasingModule.Events.PurchaseOrderDeleted(sender,
							new PurchaseOrderChangeEventArgs(
								removedIds, EditableObjectChangeType.AfterDelete));

						if (idNotDeletedCount > 0)
						{
							const string dialogTitle = "Delete Purchase Order(s)";
							ActionOutcomeDialog outcomeDialog = new ActionOutcomeDialog(dialogTitle, poOutcomes, "ActionOutcomeDialog.OutcomeSummary", "OutcomeSummary");
							outcomeDialog.ShowDialog();
							outcomeDialog.Dispose();
						}
					}

					Result = true;
				}
				finally
				{
					session.Close();
				}
			}
		}

		/// <summary>
		/// Loads each selected order's info and joins the numbers with ", ". Numbers "1001" and
		/// "1002" give "1001, 1002", which fills the localized prompt through string.Format.
		/// Returns true only for a Yes answer.
		/// </summary>
		private bool AskUser(DBSession dbSession)
		{
			ILocalizer localizer = PurchasingAddIn.Instance.Localizer;
			StringBuilder ponumbers = new StringBuilder();
			PurchaseOrderInfo purchaseOrderInfo;
			foreach (int poId in SelectedPurchaseOrderIds)
			{
				purchaseOrderInfo = PurchasingAddIn.Instance.PurchasingModule.Service.GetPurchaseOrderInfo(dbSession, poId);

				if (ponumbers.Length > 0)
				{
					ponumbers.Append(", ");
				}
				ponumbers.Append(purchaseOrderInfo.Number);
			}
			string message = string.Format(localizer.GetLabelLocalized(DeletePOPromptMetaDataId), ponumbers);
			string caption = localizer.GetLabelLocalized(DeletePODialogCaptionMetaDataId);
			DialogResult result = TDE.ShowDialog(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			return result == DialogResult.Yes;
		}
	}
}
