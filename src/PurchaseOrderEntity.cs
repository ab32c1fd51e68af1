using BrariVan.Application.Framework.AOM;
using BrariVan.Core.BOM.Purchasing;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Represents a Purchase Order AddIn Entity.
    /// </summary>
    internal class PurchaseOrderEntity : ApplicationEntity
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of <c>PurchaseOrderEntity</c>.
        /// </summary>
        /// <param name="bomObject">The associated BOMObject object.</param>
        /// <param name="changeType">One of the EditableObjectChangeType values, 
        /// indicating the Entity create mode.  Only the Edit and Read values are acceptable.</param>
        public PurchaseOrderEntity(object bomObject, EditableObjectChangeType changeType)
            : base(bomObject, changeType)
        {
            // The exact type is compared, so a subclass of PurchaseOrder is rejected as well; this
            // keeps the cast in CreateEditorCore from failing.
            if (bomObject.GetType() != typeof(PurchaseOrder))
            {
                throw new ApplicationErrorException(BrariVan.Framework.ErrorHandling.ErrorCode.InvalidArgumentType,
                    typeof(PurchaseOrder).Name, bomObject.GetType().Name);
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Creates a new Editor instance from this Entity.
        /// </summary>
        /// <returns>An Editor instance.</returns>
        protected override IEditor CreateEditorCore()
        {
            // The cast cannot fail because the constructor accepted only an exact PurchaseOrder.
            PurchaseOrder purchaseOrder = (PurchaseOrder)this.BomObject;
            // The change type is passed on so the detail window opens in the same mode the entity
            // was created with.
            IEditor editor = new PurchaseOrderDetailWindow(purchaseOrder, this.ChangeType);
            return editor;
        }

        #endregion
    }
}
