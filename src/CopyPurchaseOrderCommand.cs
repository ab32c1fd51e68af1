/*
 * Copies one purchase order after the user picks options in CopyPurchaseOrderDialog. ExecuteCore
 * takes the source from SourcePurchaseOrder or loads the single selected order, then hands it to
 * PerformCopy. Its finally block unlocks the source unless an editor window shows it, then clears
 * the field. PerformCopy shows the dialog and rechecks the order through CanPurchaseOrderBeCopied.
 * It then runs the service copy in one transaction and raises PurchaseOrderCopied with the source
 * id and the new ids. Editor lookups go through GetEditorWindow, which scans TDE.Editors by order
 * id.
 */
using System;
using System.Windows.Forms;
using BrariVan.Application.Framework.AOM;
using BrariVan.Business.Purchasing;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan .Framework.ErrorHandling;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	[CommandHandler("CopyPurchaseOrderCommand")]
	public sealed class CopyPurchaseOrderCommand : PurchaseOrderCommand
	{
		/// <summary>
		/// Set from outside through SourcePurchaseOrder or loaded in ExecuteCore. It is reset to
		/// null whenever ExecuteCore ends, so a preset source serves only one execution.
		/// </summary>
		private PurchaseOrder _sourcePurchaseOrder;
		protected override ErrorCode ErrorCode
		{
			get { return PurchasingModuleErrorCode.CopyPurchaseOrder; }
		}

		/// <summary>
		/// Metadata ids for the localized message and caption texts that CanPurchaseOrderBeCopied
		/// passes to PurchasingAddIn.Instance.ShowDialog.
		/// </summary>
		private int SaveBeforeCopyingPurchaseOrderDialogMessageMetadataId = 3314;
		private int SaveBeforeCopyingPurchaseOrderDialogCaptionMetadataId = 3313;
		private int CannotCopyLockedPurchaseOrderDialogMessageMetadataId = 3316;
		private int CannotCopyLockedPurchaseOrderCaptionMetadataId = 3315;    

		public PurchaseOrder SourcePurchaseOrder
		{
			get { return _sourcePurchaseOrder; }
			set { _sourcePurchaseOrder = value; }
		}

		public CopyPurchaseOrderCommand(ApplicationModule module) : base(module) { }

		protected override bool IsEnablingPrerequisiteMet
		{
			get
			{
				bool result = false; 
				// Enabled only when exactly one order is selected, the user may modify it, and it
				// is not the unsaved new-order id. A multi-selection disables the command.
				if(SelectedPurchaseOrdersCount == 1 && CanModifySelectedPurchaseOrder && SelectedPurchaseOrderIds[0] != UiConstants.NewPurchaseOrderId)
				{
					result = true;
				}

				return result;
			}
		}

		protected override void AuthorizeCommand()
		{
			ValidateExecutionAuthorization(PurchasingSecurableOperations.AddPurchaseOrder);
		}

		protected override void ExecuteCore(object sender, CommandExecutionEventArgs args)
		{
			try
			{
				// Loads the source only when none was preset and exactly one id is selected.
				// Otherwise the source stays null and the copy step is skipped without a message.
				if (_sourcePurchaseOrder == null && 
					SelectedPurchaseOrderIds != null &&
					SelectedPurchaseOrderIds.Count == 1)
				{
					DBSession session = DBSession.OpenNew(TDE.Credentials);
					try
					{
						// Connect returns the session used inside the block. The outer finally
						// still closes it when loading throws.
						using (session = session.Connect())
						{
							_sourcePurchaseOrder = PurchasingAddIn.Instance.PurchasingModule.Service.GetPurchaseOrder(session, SelectedPurchaseOrderIds[0], true);
						}
					}
					finally
					{
						session.Close();
					}
				}
				if (_sourcePurchaseOrder != null)
				{
					PerformCopy(_sourcePurchaseOrder);
				}
			}
			finally
			{
				// Leaves the order alone when an open editor window shows it. Otherwise it is
				// unlocked whether the copy succeeded, was cancelled or threw.
				if (_sourcePurchaseOrder != null && !IsPurchaseOrderOpenInAnEditor(_sourcePurchaseOrder))
				{
					PurchasingAddIn.Instance.PurchasingModule.Unlock(_sourcePurchaseOrder);
				}
				_sourcePurchaseOrder = null;
			}
		}

		private void PerformCopy(PurchaseOrder purchaseOrderToCopy)
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (CopyPurchaseOrderDialog copyDialog = new CopyPurchaseOrderDialog(purchaseOrderToCopy, session))
				{
					DialogResult dialogResult = copyDialog.ShowDialog();
					// Only Cancel aborts; any other dialog result goes on to the checks and the
					// copy.
					if (dialogResult == DialogResult.Cancel)
						return;
					// The checks run after the dialog closes, so they see the order's state at the
					// moment of copying.
					if (!CanPurchaseOrderBeCopied(session, purchaseOrderToCopy))
					{
						return;
					}

					IdCollection newPOIds = new IdCollection();
					using (new WaitCursor())
					{
						if(TDE.ActiveExplorer != null)
						{
							Control browse = TDE.ActiveExplorer.BrowseControl;
							if (browse != null)
							{
								browse.Refresh();
							}
						}
						using (session = session.Connect())
						{
							// Copy, SaveChanges and commit form one transaction. Any exception
							// rolls back and is rethrown, so PurchaseOrderCopied is not raised.
							session.BeginTransaction();
							try
							{
								// NumberOfCopies and CopyItems come from the dialog. The returned
								// ids identify the created orders and are carried by the copied
								// event.
								newPOIds = PurchasingAddIn.Instance.PurchasingModule.Service.CopyPurchaseOrder(session, purchaseOrderToCopy, copyDialog.NumberOfCopies, copyDialog.CopyItems);        
								session.SaveChanges();
								session.CommitTransaction();
							}
							catch (Exception)
							{
								session.RollbackTransaction();
								throw;
							}
						}

						// Creates an instance of the PurchaseOrderCopyEventArgs class
						PurchaseOrderCopyEventArgs purchaseOrderCopyEventArgs =
							new PurchaseOrderCopyEventArgs(purchaseOrderToCopy.Id, newPOIds);
						//Notify anyone else about this Copy
						PurchasingAddIn.Instance.PurchasingModule.Events.PurchaseOrderCopied(this, purchaseOrderCopyEventArgs);
					}
				}
			}
			finally
			{
				session.Close();
			}
		}

		/// <summary>
		/// Reloads the order by id and tests the fresh copy. The reassignment of
		/// purchaseOrderToCopy is local, so PerformCopy still copies the object it was given.
		/// </summary>
		private bool CanPurchaseOrderBeCopied(DBSession dbSession, PurchaseOrder purchaseOrderToCopy)
		{
			bool canCopy = true;
			using (dbSession = dbSession.Connect())
			{
				purchaseOrderToCopy = PurchasingAddIn.Instance.PurchasingModule.Service.GetPurchaseOrder(dbSession,
					purchaseOrderToCopy.Id, true);
			}
			// Unsaved changes in an open editor window block the copy with a save-first warning.
			// This test takes precedence over the lock test.
			if(IsOpenInAnEditorWindowAndDirty(purchaseOrderToCopy))
			{
				canCopy = false;
				PurchasingAddIn.Instance.ShowDialog(SaveBeforeCopyingPurchaseOrderDialogMessageMetadataId,
					SaveBeforeCopyingPurchaseOrderDialogCaptionMetadataId,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if(!purchaseOrderToCopy.WasLocked)
			{
				// Reached only when no dirty editor window exists. A false WasLocked on the
				// reloaded order blocks the copy with the locked-order warning.
				canCopy = false;
				PurchasingAddIn.Instance.ShowDialog(CannotCopyLockedPurchaseOrderDialogMessageMetadataId,
					CannotCopyLockedPurchaseOrderCaptionMetadataId,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return canCopy;
		}

		private bool IsOpenInAnEditorWindowAndDirty(PurchaseOrder purchaseOrder)
		{
			bool result = false;
			PurchaseOrderDetailWindow purchaseOrderWindow = GetEditorWindow(purchaseOrder);
			bool isOpenAsEditor = !(purchaseOrderWindow == null);
			if(isOpenAsEditor && purchaseOrderWindow.IsDirty)
			{
				result = true;
			}
			return result;
		}

		private bool IsPurchaseOrderOpenInAnEditor(PurchaseOrder purchaseOrder)
		{
			PurchaseOrderDetailWindow poDetailWindow = GetEditorWindow(purchaseOrder);
			return !(poDetailWindow == null);
		}

		/// <summary>
		/// Returns the first PurchaseOrderDetailWindow in TDE.Editors whose order has the same Id,
		/// or null if there is none. Other editor types are skipped.
		/// </summary>
		private static PurchaseOrderDetailWindow GetEditorWindow(PurchaseOrder purchaseOrder)
		{
			PurchaseOrderDetailWindow result = null;
			foreach (IEditor editWindow in TDE.Editors)
			{
				if (editWindow is PurchaseOrderDetailWindow)
				{
					PurchaseOrderDetailWindow purchaseOrderWindow = editWindow as PurchaseOrderDetailWindow;
					if (purchaseOrderWindow.PurchaseOrder.Id == purchaseOrder.Id)
					{
						result = purchaseOrderWindow;
						break;
					}
				}
			}
			return result;
		}

		public override object Clone()
		{
			CopyPurchaseOrderCommand result = new CopyPurchaseOrderCommand(Module);
			CloneProperties(result);
			return result;
		}
	}
}
