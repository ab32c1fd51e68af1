using System;

using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
	/// <summary>
	/// Event arguments used when changes are being committed to a purchase order.
	/// </summary>
	public class PurchaseOrderChangeEventArgs : EditableObjectChangeEventArgs
	{
		#region Fields

        private int _purchaseOrderId;
        private int[] _purchaseOrderIds;

		#endregion

		#region Properties

		/// <summary>
		/// Gets the changed purchase order.
		/// </summary>
		/// <value>The order.</value>
		public PurchaseOrder PurchaseOrder
		{
			// Null when built from an id or an id array.
			get { return (PurchaseOrder)EditableObject; }
		}

		/// <summary>
		/// Gets the purchase order id.
		/// </summary>
		/// <value>The purchase order id.</value>
		public int PurchaseOrderId
		{
			// When a purchase order is present its Id takes precedence; otherwise the stored id is
			// returned, which is 0 for the array constructor.
			get
			{
				if (PurchaseOrder == null)
				{
					return _purchaseOrderId;
				}
				return PurchaseOrder.Id;
			}
		}

        /// <summary>
        /// Set only by the array constructor; null otherwise.
        /// </summary>
        public int[] PurchaseOrderIds
        {
            get { return _purchaseOrderIds; }
        }

		#endregion

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="PurchaseOrderChangeEventArgs"/> class.
		/// </summary>
		/// <param name="purchaseOrder">The purchase order.</param>
		/// <param name="editableObjectChangeType">Type of the editable object change.</param>
		public PurchaseOrderChangeEventArgs(PurchaseOrder purchaseOrder, EditableObjectChangeType editableObjectChangeType)
			: base(purchaseOrder, editableObjectChangeType)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PurchaseOrderChangeEventArgs"/> class.
		/// </summary>
		/// <param name="purchaseOrderId">The purchase order id.</param>
		/// <param name="editableObjectChangeType">Type of the editable object change.</param>
		public PurchaseOrderChangeEventArgs(int purchaseOrderId, EditableObjectChangeType editableObjectChangeType)
			: base(null, editableObjectChangeType)
		{
			// Used when only the id is known; PurchaseOrder stays null.
			_purchaseOrderId = purchaseOrderId;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PurchaseOrderChangeEventArgs"/> class.
		/// </summary>
		/// <param name="purchaseOrderIds">The purchase order ids.</param>
		/// <param name="editableObjectChangeType">Type of the editable object change.</param>
		public PurchaseOrderChangeEventArgs(int[] purchaseOrderIds, EditableObjectChangeType editableObjectChangeType)
			: base(null, editableObjectChangeType)
		{
			_purchaseOrderIds = purchaseOrderIds;
		}




		#endregion
	}
}
