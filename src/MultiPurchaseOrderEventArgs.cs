using System;
using BrariVan.Core.BOM;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	/// <summary>
	/// Used for operations that apply to multiple purchase orders.
	/// </summary>
	public class MultiPurchaseOrderEventArgs : EventArgs
	{
		#region Fields

		private IdCollection _purchaseOrderIds;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the list of purchase order ids.
		/// </summary>
		/// <value>The order ids.</value>
		public IdCollection PurchaseOrderIds
		{
			// Created on first read, so the getter never returns null unless null is assigned
			// later.
			get
			{
				if (_purchaseOrderIds == null)
				{
					_purchaseOrderIds = new IdCollection();
				}

				return _purchaseOrderIds;
			}
			// Assigning null is allowed; the next read replaces it with an empty collection.
			set { _purchaseOrderIds = value; }
		}

		#endregion

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="MultiPurchaseOrderEventArgs"/> class.
		/// </summary>
		public MultiPurchaseOrderEventArgs()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MultiPurchaseOrderEventArgs"/> class.
		/// </summary>
		/// <param name="purchaseOrderIds">The purchase order IDs.</param>
		public MultiPurchaseOrderEventArgs(IdCollection purchaseOrderIds)
		{
			PurchaseOrderIds = purchaseOrderIds;
		}

		#endregion
	}
}
