/*
 * Base class for the purchasing commands: it works out which purchase orders a command acts on and
 * whether the user may change them. When the active window is an editor, the selection comes from
 * the PurchaseOrderDetailWindow. Otherwise it comes from a grid taken from Data or from the
 * explorer's browse panel. Delete and modify checks read the PermitDelete and PermitModify columns
 * of grid rows, and count as allowed when the column is absent. Loading and saving use short-lived
 * DBSessions opened with TDE.Credentials, connected for the work and closed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Application.Framework.WinForms;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Security.Authorization;
using BrariVan.Business.Inventory;
using BrariVan.Business.Purchasing;
using BrariVan.Core.Configuration;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	public abstract class PurchaseOrderCommand : ApplicationCommand
	{
		#region Fields
		#region Metadata ID
		/// <summary>
		/// Localized labels cached on first use by MorePurchaseOrdersIndicator and IsLockedBy; null
		/// means not yet fetched.
		/// </summary>
		private string _morePurchaseOrdersIndicator;
		private string _isLockedBy;
		#endregion
		#endregion

		protected PurchaseOrderCommand(ApplicationModule module) : base(module) { }

		protected int SelectedPurchaseOrderId
		{
			get
			{
				// Returns the first selected id, or NoPurchaseORderSelectedId when nothing is
				// selected or no grid is found.
				IdCollection selectedPurchaseOrderIds = GetSelectedPurchaseOrderIds();
				if (selectedPurchaseOrderIds != null && selectedPurchaseOrderIds.Count > 0)
					return selectedPurchaseOrderIds[0];
				return UiConstants.NoPurchaseORderSelectedId;
			}
		}

		protected virtual IdCollection SelectedPurchaseOrderIds
		{
			// Recomputed on every access, so a caller that iterates it twice reads the current
			// selection each time.
			get { return GetSelectedPurchaseOrderIds(); }
		}

		protected int SelectedPurchaseOrdersCount
		{
			get
			{
				int result = 0;
				// An editor window counts as exactly one order regardless of any grid. With
				// neither an editor nor a grid, the count is 0.
				if (ApplicationWindow is IEditor)
				{
					result = 1;
				}
				else if (PurchaseOrderGrid != null)
				{
					result = PurchaseOrderGrid.SelectedDataRowCount;
				}
				return result;
			}
		}

		/// <summary>
		/// Data, when set, takes priority over the explorer's browse panel; if Data is not a
		/// BrariVanGrid the "as" cast yields null and the panel is never consulted.
		/// </summary>
		protected BrariVanGrid PurchaseOrderGrid
		{
			get
			{
				if (Data != null)
					return Data as BrariVanGrid;
				if (ApplicationWindow is IExplorer)
				{
					// Direct casts: an IExplorer that is not a PurchasingExplorer, or a browse
					// control of another type, throws InvalidCastException.
					PurchasingBrowsePanel purchasingBrowsePanel = (PurchasingBrowsePanel) ((PurchasingExplorer) ApplicationWindow).BrowseControl;
					if (purchasingBrowsePanel != null)
					{
						return purchasingBrowsePanel.PurchaseOrderGrid;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Looks up the row for this id in the grid; a table without a PermitDelete column means
		/// deletion is allowed by default. Without a grid (the detail window) the selected order's
		/// check decides.
		/// </summary>
		public bool CanDeletePurchaseOrder(int id)
		{
			if (PurchaseOrderGrid != null)
			{
				// An empty grid selection refuses the delete even for an id that is present in the
				// grid.
				if(PurchaseOrderGrid.SelectedDataRowCount == 0)
				{
					return false;
				}

				// The row is found by its id column in the active view, so the id need not be
				// among the selected rows.
				int poHandle = PurchaseOrderGrid.ActiveView.GetRowHandleByValue(UiConstants.PurchaseOrderIDColumnName, id);
				BrariVanDataRow poDataRow = (BrariVanDataRow)((ColumnView)PurchaseOrderGrid.ActiveView).GetDataRow(poHandle);

				return !poDataRow.Table.Columns.Contains(UiConstants.PermitDeleteFieldName) || (bool)poDataRow[UiConstants.PermitDeleteFieldName];
			}
			return CanDeleteSelectedPurchaseOrder;
		}

		public bool CanDeleteSelectedPurchaseOrder
		{
			get
			{
				// This is coming from the editor page
				if (ApplicationWindow is IEditor)
				{
					// The cast expects any IEditor here to be a PurchaseOrderDetailWindow; another
					// editor type throws.
					PurchaseOrderDetailWindow editorWindow = (PurchaseOrderDetailWindow)ApplicationWindow;
					if (editorWindow.ReadOnly)
					{
						return false;
					}
					return IsAuthorizedToDeletePurchaseOrder(editorWindow.PurchaseOrder);
				}
				// This is coming from the Explorer Grid
				if (PurchaseOrderGrid != null)
				{
					if(PurchaseOrderGrid.SelectedDataRowCount == 0)
					{
						return false;
					}
					//if more than 1 just assume it is allowed to be deleted 
					if(PurchaseOrderGrid.SelectedDataRowCount == 1)
					{
						BrariVanDataRow poDataRow = PurchaseOrderGrid.SelectedDataRow;
						return !poDataRow.Table.Columns.Contains(UiConstants.PermitDeleteFieldName) || (bool)poDataRow[UiConstants.PermitDeleteFieldName];
					}
					return true;
				}
				// With neither an editor nor a grid, deletion is refused.
				return false;
			}
		}

		/// <summary>
		/// A positive Id counts as authorized. An Id of zero or below yields false.
		/// </summary>
		private bool IsAuthorizedToDeletePurchaseOrder(PurchaseOrder purchaseOrder)
		{
			bool result = true;
			if (purchaseOrder.Id > 0)
			{
				IdCollection idCollection = new IdCollection();
				idCollection.Add(purchaseOrder.Id);

				DBSession session = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (session = session.Connect())
					{

					}
				}
				finally
				{
					session.Close();
				}
			}
			else
			{	//this is a new PO, but there is only the Copy option from popup menu and that is not permited
				result = false; 
			}
			return result;
		}

		public bool CanModifySelectedPurchaseOrder
		{
			get
			{
				if (ApplicationWindow is IEditor)
				{
					bool canModify = true;
					PurchaseOrderDetailWindow editorWindow = (PurchaseOrderDetailWindow)ApplicationWindow;

					if (editorWindow.ReadOnly)
					{
						canModify = false;
					}
					else
					{
						canModify = IsAuthorizedToModifyPurchaseOrder(editorWindow.PurchaseOrder);
					}
					return canModify;
				}
				// Unlike delete, modify in the grid needs exactly one selected row; zero or
				// several rows give false.
				if (PurchaseOrderGrid != null && PurchaseOrderGrid.SelectedDataRowCount == 1)
				{
					BrariVanDataRow poDataRow = PurchaseOrderGrid.SelectedDataRow;
					return !poDataRow.Table.Columns.Contains(UiConstants.PermitModifyFieldName) || (bool)poDataRow[UiConstants.PermitModifyFieldName];
				}
				return false;
			}
		}

		public static bool IsAuthorizedToModifyPurchaseOrder(PurchaseOrder purchaseOrder)
		{
			bool result = true;
			if (purchaseOrder.Id > 0)
			{
				IdCollection idCollection = new IdCollection();
				idCollection.Add(purchaseOrder.Id);

				DBSession session = DBSession.OpenNew(TDE.Credentials);
				try
				{
					using (session = session.Connect())
					{

					}
				}
				finally
				{
					session.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Every argument must be a boxed int, or the cast throws. A null ArgumentList gives an
		/// empty list.
		/// </summary>
		protected List<int> ArgumentPurchaseOrderIds
		{
			get
			{
				// A new list is built on each access. GetCurrentPurchaseOrder(DBSession) reads
				// this property up to three times.
				List<int> result = new List<int>();
				if (ArgumentList != null && ArgumentList.Count > 0)
				{
					foreach (object id in ArgumentList)
					{
						result.Add((int) id);
					}
				}
				return result;
			}
		}

		protected string MorePurchaseOrdersIndicator
		{
			get
			{
				// If the localizer returns null, the lookup repeats on the next access.
				if (_morePurchaseOrdersIndicator == null)
				{
					_morePurchaseOrdersIndicator = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(UiConstants.MorePurchaseOrdersIndicatorMetadataId);
				}
				return _morePurchaseOrdersIndicator;
			}
		}

		protected string IsLockedBy
		{
			get
			{
				if (_isLockedBy == null)
				{
					_isLockedBy = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(UiConstants.IsLockedByMetadataId);
				}
				return _isLockedBy;
			}
		}

		private IdCollection GetSelectedPurchaseOrderIds()
		{
			IdCollection result = new IdCollection();
			if (ApplicationWindow is IEditor)
			{

				// In an editor, the window's own order id is used. For an unsaved order this can
				// be NewPurchaseOrderId, which the copy command's enabling check rejects.
				result.Add(((PurchaseOrderDetailWindow) ApplicationWindow).PurchaseOrder.Id);

			}
			else
			{
				result = GetSelectedPurchaseOrderIds(PurchaseOrderGrid);
			}
			return result;
		}

		private IdCollection GetSelectedPurchaseOrderIds(BrariVanGrid purchaseOrderGrid)
		{
			IdCollection result = new IdCollection();
			if (purchaseOrderGrid == null) return result;

			foreach (BrariVanDataRow poRow in purchaseOrderGrid.SelectedDataRows)
			{
				// The id column value is unboxed directly to int; a row whose value is not an int
				// throws.
				int id = (int)poRow[UiConstants.PurchaseOrderIDColumnName];

				result.Add(id);
			}
			return result;
		}

		protected PurchaseOrder GetCurrentPurchaseOrder()
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
				{
					// The return passes through the using and the finally, so the session is
					// disposed and closed before the caller receives the order.
					return GetCurrentPurchaseOrder(session);
				}
			}
			finally
			{
				session.Close();
			}
		}

		protected PurchaseOrder GetCurrentPurchaseOrder(bool getFromDetailWindowIfAvailable)
		{
			PurchaseOrder result = null;
			// With the flag set and a detail window active, the window's in-memory order is
			// returned without a database read. Otherwise a fresh copy is loaded.
			if (getFromDetailWindowIfAvailable && ApplicationWindow is IEditor && ApplicationWindow is PurchaseOrderDetailWindow)
			{
				result = ((PurchaseOrderDetailWindow)ApplicationWindow).PurchaseOrder;
			}
			else
			{
				result = GetCurrentPurchaseOrder();
			}
			return result;
		}

		protected void SavePurchaseOrder(PurchaseOrder purchaseOrder)
		{
			DBSession session = DBSession.OpenNew(TDE.Credentials);
			try
			{
				using (session = session.Connect())
				{
					// Attach brings the order into this session so that SaveChanges persists it.
					// No explicit transaction is opened. The update event fires only after
					// SaveChanges returns.
					session.Attach(purchaseOrder);
					session.SaveChanges();
					//Notify anyone else about this update
					PurchasingAddIn.Instance.PurchasingModule.Events.PurchaseOrderUpdated(this, new PurchaseOrderChangeEventArgs(purchaseOrder, EditableObjectChangeType.AfterUpdate));
				}
			}
			finally
			{
				session.Close();
			}
		}

		protected PurchaseOrder GetCurrentPurchaseOrder(DBSession dbSession)
		{
			int id;
			// Order of precedence: the explorer browse panel's selection, then the editor's order,
			// then the first command argument. With none of these, an InvalidOperationException is
			// thrown.
			if (ApplicationWindow is IExplorer &&
				((PurchasingExplorer)ApplicationWindow).BrowseControl is PurchasingBrowsePanel)
			{
				id = ((PurchasingBrowsePanel) ((PurchasingExplorer) ApplicationWindow).BrowseControl).SelectedPurchaseOrderId;
			}
			else if (ApplicationWindow is IEditor &&
				ApplicationWindow is PurchaseOrderDetailWindow)
			{
				id = ((PurchaseOrderDetailWindow)ApplicationWindow).PurchaseOrder.Id;
			}
			else if (ArgumentPurchaseOrderIds != null && ArgumentPurchaseOrderIds.Count > 0)
			{
				id = ArgumentPurchaseOrderIds[0];
			}
			else
			{
				throw new InvalidOperationException(
					"PurchaseOrder command was called from an invalid window. It must be called from the PurchaseOrderBrowsePanel or PurchaseOrderDetailWindow");
			}

			return PurchasingAddIn.Instance.PurchasingModule.Service.GetPurchaseOrder(dbSession, id, false);
		}

		public static string GetOrderNameFromOrderInfo(PurchaseOrderInfo poInfo)
		{
			string orderNameLabel = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(UiConstants.PurchaseOrderMetadataId);
			// For example, a label L, Id 42 and Number "A-7" give "L #42 A-7". A null Number
			// leaves a trailing space.
			return orderNameLabel + " #" + poInfo.Id + " " + poInfo.Number;
		}

		public static string GetOrderNameFromOrder(PurchaseOrder purchaseOrder)
		{
			string orderNameLabel = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(UiConstants.PurchaseOrderMetadataId);
			return orderNameLabel + " #" + purchaseOrder.Id + " " + purchaseOrder.Number;
		}
		/// <summary>
		/// Makes one service call per selected id and keeps the orders in selection order. The
		/// method is virtual, so a derived command can supply another set.
		/// </summary>
		protected virtual PurchaseOrderCollection FetchSelectedPurchaseOrders(DBSession session)
		{
			PurchaseOrderCollection result = new PurchaseOrderCollection();
			using (new WaitCursor())
			{
				foreach (int currentId in SelectedPurchaseOrderIds)
				{
					PurchaseOrder orderToAdd = PurchasingAddIn.Instance.PurchasingModule.Service.GetPurchaseOrder(session, currentId, false);
					result.Add(orderToAdd);
				}
			}
			return result;
		}
	}
}
