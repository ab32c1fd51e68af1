using BrariVan.Business.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	/// <summary>
	/// Client-side singleton extending the business-layer operations; the module registers its
	/// Operations list with security.
	/// </summary>
	public class PurchasingSecurableOperations : Business.Purchasing.PurchasingSecurableOperations
	{
		private static PurchasingSecurableOperations _instance = new PurchasingSecurableOperations();
		public static PurchasingSecurableOperations Instance
		{
			get { return _instance; }
		}

		#region Constructor

		/// <summary>
		/// Protected so that the only instances are the static Instance and any subclasses.
		/// </summary>
		protected PurchasingSecurableOperations() : base()
		{
		}

		#endregion

		#region Secureable Operations

		//If you are adding custom securable operations add the new operation name as a constant and the associated metadata
		//resource ID. (**IMPORTANT, the metadata ID must be unique so it should be outside of the range customer metadata IDs,
		//which is under 2,000,000,000)

		protected const string AddOnTheFlyVendorOperationName = "AddOnTheFlyVendor";
		/// <summary>
		/// The metadata ID tied to AddOnTheFlyVendorOperationName; per the note above, new IDs must
		/// stay unique.
		/// </summary>
		private const int MetadataIdAddOnFlyVendor = 3880;

		#endregion
	}
}
