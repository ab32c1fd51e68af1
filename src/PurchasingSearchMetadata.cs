using BrariVan.Application.Framework.AOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	/// <summary>
	/// This class defines the search metadata
	/// </summary>
	public static class PurchasingSearchMetadata
	{
		/// <summary>
		/// Built once on first access and shared by both purchasing search items.
		/// </summary>
		private static EntitySearchMetadata _purchasingSearchMetadataIds;

		/// <summary>
		/// Gets the built-in search metadata for purchasing search.
		/// </summary>
		public static EntitySearchMetadata PurchasingSearchMetadataIds
		{
			get
			{
				if (_purchasingSearchMetadataIds == null)
				{
					_purchasingSearchMetadataIds = CreatePurchasingSearchMetadataIds();
				}
				return _purchasingSearchMetadataIds;
			}
		}

		/// <summary>
		/// Creates the metadata ids for purchasing search.
		/// </summary>
		/// <returns>The created EntitySearchMetadata.</returns>
		private static EntitySearchMetadata CreatePurchasingSearchMetadataIds()
		{
			EntitySearchMetadata metaData = new EntitySearchMetadata();
			// Each value is a metadata resource ID for a label or control of the search form.
			metaData.FormId = 4905;
			metaData.DescriptionLabelId = 5162;
			metaData.SearchTextBoxId = 4906;
			metaData.SearchButtonId = 4908;
			metaData.NewButtinId = 4909;
			// -1 marks the control with no metadata ID; the view combo box is not used here.
			metaData.GridViewComboBoxId = -1;
			metaData.GridLabelId = 4910;
			metaData.HelpButtonId = 4911;
			metaData.AcceptButtonIdForEntitySearch = 4914;
			metaData.AcceptButtonIdForModuleSearch = 4912;
			metaData.CancelButtonId = 4913;
			metaData.SearchInComboBoxId = 4907;
			return metaData;
		}
	}
}
