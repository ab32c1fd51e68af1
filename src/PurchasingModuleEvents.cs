using System;
using BrariVan.Application.TechnicianClient.AddIn.Administration;

namespace BrariVan.Application.TechnicianClient.AddIn.Purchasing
{
    /// <summary>
    /// Purchasing module events.
    /// </summary>
    public sealed class PurchasingModuleEvents
    {
        #region Events

        /// <summary>
        /// Occurs when a Purchase Order is created.
        /// </summary>
        public event EventHandler<PurchaseOrderCreateEventArgs> PurchaseOrderCreate;

        /// <summary>
        /// Occurs when a Purchase Order is changed.
        /// </summary>
        public event EventHandler<PurchaseOrderChangeEventArgs> PurchaseOrderChange;

        /// <summary>
        /// Occurs when a Purchase Order is copied.
        /// </summary>
        public event EventHandler<PurchaseOrderCopyEventArgs> PurchaseOrderCopy;

        /// <summary>
        /// Occurs when a Purchase Order is deleted.
        /// </summary>
        public event EventHandler<PurchaseOrderChangeEventArgs> PurchaseOrderDelete;

        /// <summary>
        /// Occurs when a Purchase Order is updated.
        /// </summary>
        public event EventHandler<PurchaseOrderChangeEventArgs> PurchaseOrderUpdate;

        #endregion

        #region Internal Properties

        /// <summary>
        /// Always read through to the Administration add-in's shared cache, so this class keeps no
        /// cache of its own and reflects whatever that add-in currently holds.
        /// </summary>
        internal BOMEntityDataCache DataCache
        {
            get
            {
                return AdministrationAddIn.Instance.DataCache;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Releases all resources used by this <see cref="PurchasingModuleEvents"/> instance.
        /// </summary>
        public void Dispose()
        {
            // Dropping every invocation list releases the subscribers so they can be collected;
            // after this call the raise methods find null and do nothing.
            PurchaseOrderCreate = null;
            PurchaseOrderChange = null;
            PurchaseOrderCopy = null;
            PurchaseOrderDelete = null;
            PurchaseOrderUpdate = null;
        }

        /// <summary>
        /// Raises the <see cref="PurchaseOrderCreate"/> event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="args">A <see cref="PurchaseOrderCreateEventArgs"/> that 
        /// contains the event data.</param>
        public void PurchaseOrderCreated(object sender, PurchaseOrderCreateEventArgs args)
        {
            // The null check skips raising when no handler is attached. The field is read twice,
            // so a handler removed on another thread between the check and the call could leave it
            // null.
            if (PurchaseOrderCreate != null)
            {
                PurchaseOrderCreate(sender, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="PurchaseOrderChange"/> event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="args">A <see cref="PurchaseOrderChangeEventArgs"/> that 
        /// contains the event data.</param>
        public void PurchaseOrderChanged(object sender, PurchaseOrderChangeEventArgs args)
        {
            // Deletion and update reuse this same change args type; only the event chosen tells
            // handlers which action happened.
            if (PurchaseOrderChange != null)
            {
                PurchaseOrderChange(sender, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="PurchaseOrderCopy"/> event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="args">A <see cref="PurchaseOrderCopyEventArgs"/> that 
        /// contains the event data.</param>
        public void PurchaseOrderCopied(object sender, PurchaseOrderCopyEventArgs args)
        {
            // Copy carries its own args type, unlike delete and update, which share the change
            // args.
            if (PurchaseOrderCopy != null)
            {
                PurchaseOrderCopy(sender, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="PurchaseOrderDelete"/> event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="args">A <see cref="PurchaseOrderChangeEventArgs"/> that 
        /// contains the event data.</param>
        public void PurchaseOrderDeleted(object sender, PurchaseOrderChangeEventArgs args)
        {
            if (PurchaseOrderDelete != null)
            {
                PurchaseOrderDelete(sender, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="PurchaseOrderUpdate"/> event.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="args">A <see cref="PurchaseOrderChangeEventArgs"/> that 
        /// contains the event data.</param>
        public void PurchaseOrderUpdated(object sender, PurchaseOrderChangeEventArgs args)
        {
            if (PurchaseOrderUpdate != null)
            {
                PurchaseOrderUpdate(sender, args);
            }
        }
        
        #endregion
    }
}
