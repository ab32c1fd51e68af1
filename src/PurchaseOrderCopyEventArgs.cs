using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	/// <summary>
	/// Used to indicate a purchase order has been copied to a new or existing purchase order.
	/// </summary>
	public class PurchaseOrderCopyEventArgs : MultiPurchaseOrderEventArgs
	{
		#region Properties

		/// <summary>
		/// Source order that was copied; the inherited ids are the copies made from it.
		/// </summary>
		private int _sourcePurchaseOrderId;

		/// <summary>
		/// Gets or sets the source purchase order id.
		/// </summary>
		/// <value>The source purchase order id.</value>
		public int SourcePurchaseOrderId
		{
			get { return _sourcePurchaseOrderId; }
			set { _sourcePurchaseOrderId = value; }
		}

		#endregion

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="PurchaseOrderCopyEventArgs"/> class.
		/// </summary>
        /// <param name="sourcePurchaseOrderId">The source purchase order id.</param>
		/// <param name="newPurchaseOrderIds">The new purchase order ids.</param>
		public PurchaseOrderCopyEventArgs(int sourcePurchaseOrderId, IdCollection newPurchaseOrderIds)
			: base(newPurchaseOrderIds)
		{
			// A null id collection from the caller still reads back as an empty collection.
			SourcePurchaseOrderId = sourcePurchaseOrderId;
		}


		#endregion
	}
}
