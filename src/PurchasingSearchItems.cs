using System;
using System.Drawing;
using BrariVan.Application.Framework.AOM;
using BrariVan.Application.TechnicianClient.AddIn.Inventory;
using BrariVan.Application.TechnicianClient.AddIn.Purchasing.Properties;
using BrariVan.Business.Purchasing;
using BrariVan.Core.BOM.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	/// <summary>
	/// Defines the all search item built into the module.
	/// </summary>
	public static class PurchasingSearchItems
	{
		/// <summary>
		/// Static holder for the search items; each Create method overwrites the matching cached
		/// item, so the properties return the most recently created instance, or null before
		/// creation.
		/// </summary>
		private const string PurchasingSearchItemTableName = "Purchase";
		private const string PurchasingSearchItemGridViewKey = "PurchasingSearchView";

		private const string PurchasingSearchDisplayString = "Purchasing";
		private const int PurchasingSearchDisplayMetaDataId = 3281;
		private static EntitySearchItem _purchasingSearchItem;
		private static EntitySearchItem _purchasingInfoSearchItem;
		private static EntitySearchItem _masterItemsSearchItem;


		#region Properties

		/// <summary>
		/// Gets the built-in search item for purchase orders.
		/// </summary>
		public static EntitySearchItem PurchasingSearchItem
		{
			get { return _purchasingSearchItem; }
		}

		public static EntitySearchItem PurchasingInfoSearchItem
		{
			get { return _purchasingInfoSearchItem; }
		}

		public static EntitySearchItem MasterItemsSearchItem
		{
			get { return _masterItemsSearchItem; }
		}

		#endregion


		#region PurchasingSearch Methods

		/// <summary>
		/// Creates the built-in search item for purchase orders.
		/// </summary>
		/// <param name="module">The module this search item belongs to.</param>
		/// <param name="isVisible"><b>True</b> iff the search item should be visible; otherwise, <b>false</b>.</param>
		/// <returns>The created search item.</returns>
		public static EntitySearchItem CreatePurchasingSearchItem(ApplicationModule module, Boolean isVisible)
		{
			EntitySearchItem item = CreatePurchasingSearchItem(PurchasingSearchMetadata.PurchasingSearchMetadataIds, isVisible);
			item.Module = module;
			_purchasingSearchItem = item;
			return item;
		}


		/// <summary>
		/// Creates the built-in search item for search Master Items.
		/// </summary>
		/// <param name="module">The module this search item belongs to.</param>
		/// <param name="isVisible"><b>True</b> iff the search item should be visible; otherwise, <b>false</b>.</param>
		/// <returns>The created search item.</returns>
		public static EntitySearchItem CreateMasterItemsSearchItem(ApplicationModule module, Boolean isVisible)
		{
			EntitySearchItem item = InventorySearchItems.CreateMasterItemsSearchItem(InventorySearchMetadata.MasterItemsSearchMetadataIds, isVisible);
			item.Module = module;
			// Enables selecting several master items at once in the entity search dialog.
			item.MultiSelectOnEntitySearchDialog = true;
			_masterItemsSearchItem = item;
			return item;
		}

		private static EntitySearchItem CreatePurchasingSearchItem(EntitySearchMetadata metadata, Boolean isVisible)
		{
			EntitySearchItem item = new EntitySearchItem();
			// The key is the entity's type name; the info variant replaces it with
			// PurchaseOrderInfo so the two items stay distinguishable.
			item.Key = typeof (PurchaseOrder).FullName;
			item.IsVisible = isVisible;
			item.DisplayName = PurchasingAddIn.Instance.Localizer.GetLabelLocalized(PurchasingSearchDisplayMetaDataId, PurchasingSearchDisplayString);
			item.CreateCommandName = "NewPurchaseOrder";
			// The command names here must match the names of the commands registered by the
			// module, or the search cannot create, convert or open orders.
			item.DataRowConversionCommandName = "GetPurchaseOrderIdsFromDataRows";
			item.EditCommandName = "OpenPurchaseOrder";
			item.SearchCommandName = "SearchPurchasingCommand";
			item.EntitySearchMetadata = metadata;
			item.GridTableName = PurchasingSearchItemTableName;
			item.GridViewKey = PurchasingSearchItemGridViewKey;
			item.AllowPreviewing = false;
			item.ShowItemPreviewCommandName = null;
			// Adding an order from the search dialog requires the add-order permission.
			item.AddOnTheFlySecurableOperation = PurchasingSecurableOperations.AddPurchaseOrder;
			item.MultiSelectOnEntitySearchDialog = true;
			item.ShowNewButtonOnEntitySearchDialog = false;
			item.ShowSystemViewDropDownOnEntitySearchDialog = false;
			// Show purchase orders in list without having user to first hit search
			item.ShowAllResultsOnStartupOnEntitySearchDialog = true;
			item.Image = Resources.PurchaseOrder_16x16;
			return item;
		}

		private static EntitySearchItem CreatePurchasingInfoSearchItem(EntitySearchMetadata metadata, Boolean isVisible)
		{
			// Reuses every setting of the order search item, then changes only the key and the
			// row-conversion command.
			EntitySearchItem item = CreatePurchasingSearchItem(metadata, isVisible);
			item.Key = typeof(PurchaseOrderInfo).FullName;
			item.DataRowConversionCommandName = "GetPuchaseOrderInfoFromDataRow";
			return item;
		}

		/// <summary>
		/// Creates the built-in search item for purchase order info.
		/// </summary>
		/// <param name="module">The module this search item belongs to.</param>
		/// <param name="isVisible"><b>True</b> iff the search item should be visible; otherwise, <b>false</b>.</param>
		/// <returns>The created search item.</returns>
		public static EntitySearchItem CreatePurchasingInfoSearchItem(ApplicationModule module, Boolean isVisible)
		{
			EntitySearchItem item = CreatePurchasingInfoSearchItem(PurchasingSearchMetadata.PurchasingSearchMetadataIds, isVisible);
			item.Module = module;
			_purchasingInfoSearchItem = item;
			return item;
		}
		#endregion
	}
}
