using System;
using BrariVan.Core.BOM.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	/// <summary>
	/// Event arguments used when a new purchase order has been created.
	/// </summary>
	public class PurchaseOrderCreateEventArgs : EventArgs
	{
		#region Fields

		/// <summary>
		/// Each constructor fills only one of these fields; the other stays null or 0.
		/// </summary>
		private PurchaseOrder _purchaseOrder;
		private int _purchaseOrderId;

		#endregion

		#region Properties

		/// <summary>
		/// The associated purchase order.
		/// </summary>
		/// <value></value>
		public PurchaseOrder PurchaseOrder
		{
			get { return _purchaseOrder; }
		}

		/// <summary>
		/// The associated purchase order ID.
		/// </summary>
		/// <value></value>
		public int PurchaseOrderId
		{
			// 0 when created from a PurchaseOrder object.
			get { return _purchaseOrderId; }
		}

		#endregion

		#region Construction
		/// <summary>
		/// Initializes a new instance of the <see cref="PurchaseOrderCreateEventArgs"/> class.
		/// </summary>
		public PurchaseOrderCreateEventArgs(PurchaseOrder purchaseOrder)
		{
			_purchaseOrder = purchaseOrder;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PurchaseOrderCreateEventArgs"/> class.
		/// </summary>
		public PurchaseOrderCreateEventArgs(int purchaseOrderId)
		{
			_purchaseOrderId = purchaseOrderId;
		}
		#endregion
		
	}
}
