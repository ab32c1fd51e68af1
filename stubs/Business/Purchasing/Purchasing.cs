// Stand-in for the purchasing business service: working replacement. Builds, loads, locks, stores, renumbers, copies, deletes and searches purchase orders in the store, and creates the software licences of received items.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.DataAccess;
using BrariVan.Core.Search;

namespace BrariVan.Business.Purchasing
{
    public class Purchasing : IDisposable
    {
        private static readonly PurchasingConfigurationManager Configurations = new PurchasingConfigurationManager();
        private readonly AdministrationService _administration = new AdministrationService();

        public static PurchasingConfigurationManager ConfigurationManager
        {
            get { return Configurations; }
        }

        // A new unsaved order held by the session user, numbered when auto-numbering is on.
        public PurchaseOrder BuildPurchaseOrder(DBSession session, bool lockIt)
        {
            DataStore store = session.Store;
            PurchaseOrderNumberingConfiguration numbering = new PurchaseOrderNumberingConfiguration(store);
            PurchasingBillToShipToAddressesConfiguration addresses = new PurchasingBillToShipToAddressesConfiguration(store);
            PurchasingSalesTaxConfiguration tax = new PurchasingSalesTaxConfiguration(store);

            PurchaseOrder order = new PurchaseOrder();
            order.Id = 0;
            order.Number = numbering.AutoIncrementPurchaseOrders ? PurchaseOrderNumberingConfiguration.TakeNextNumber(store) : string.Empty;
            order.CreatedDate = DateTime.Now;
            order.IsOpen = true;
            order.WasLocked = true;
            order.LockedBy = session.Credentials.UserName;
            order.RequestedBy = _administration.GetCurrentUserInfo(session);
            order.BillingInformation.BillTo = addresses.BillToAddress;
            order.ShippingInformation.ShipTo = addresses.ShipToAddress;
            order.TaxRate = tax.POTaxRate;
            order.TaxShipping = tax.POTaxShipping;
            if (numbering.AutoIncrementPurchaseOrders)
            {
                store.NotifyChanged("Settings");
            }
            return order;
        }

        // A copy of the stored order, attached to the session; null when there is none. With lockIt the
        // session user takes the lock unless another user holds it (then WasLocked is false).
        public PurchaseOrder GetPurchaseOrder(DBSession session, int id, bool lockIt)
        {
            PurchaseOrder order = session.Store.LoadPurchaseOrder(id);
            if (order == null)
            {
                return null;
            }
            if (lockIt)
            {
                TryLock(session, order);
            }
            else
            {
                order.WasLocked = false;
                order.LockedBy = session.Store.GetLockHolder(id);
            }
            session.Attach(order);
            return order;
        }

        // False when another user holds the order (LockedBy then names that user).
        public bool LockPurchaseOrder(DBSession session, PurchaseOrder order)
        {
            if (order.Id == 0)
            {
                return true;
            }
            if (session.Store.FindPurchaseOrder(order.Id) == null)
            {
                order.WasLocked = false;
                return false;
            }
            return TryLock(session, order);
        }

        // Releases the lock when the session user holds it.
        public void UnlockPurchaseOrder(DBSession session, PurchaseOrder order)
        {
            if (order == null || order.Id == 0)
            {
                return;
            }
            string holder = session.Store.GetLockHolder(order.Id);
            if (holder != null && IsSessionUser(session, holder))
            {
                session.Store.Locks.Remove(order.Id);
                session.Store.NotifyChanged("Locks");
            }
        }

        // Stores the order (an unsaved one gets its Id), closes it when every item is received and
        // creates the software licences of newly received units.
        public void PersistPurchaseOrder(DBSession session, PurchaseOrder order)
        {
            DataStore store = session.Store;
            PurchaseOrder previous = null;
            if (order.Id != 0)
            {
                previous = store.FindPurchaseOrder(order.Id);
                if (previous == null)
                {
                    throw new PurchasingException(PurchasingErrorCode.PurchaseOrderNotFound, order.Number);
                }
                string holder = store.GetLockHolder(order.Id);
                if (holder != null && !IsSessionUser(session, holder))
                {
                    throw new PurchasingException(PurchasingErrorCode.PurchaseOrderLocked, order.Number, holder);
                }
            }
            EnsureNumberIsFree(store, order.Id, order.Number);

            if (order.Id == 0)
            {
                order.Id = store.NextId("PurchaseOrder");
            }
            foreach (LineItem item in order.LineItems)
            {
                if (item.Id == 0)
                {
                    item.Id = store.NextId("LineItem");
                }
            }
            if (order.LineItems.Count > 0)
            {
                order.IsOpen = !order.LineItems.All(item => item.IsFullyReceived);
            }

            bool licensesCreated = CreateLicenses(store, order, previous);
            store.StorePurchaseOrder(order);
            store.NotifyChanged("PurchaseOrders");
            if (licensesCreated)
            {
                store.NotifyChanged("Licenses");
            }
        }

        // Marks every line of the order fully received (received now) and stores the order as
        // PersistPurchaseOrder does: closed, with the licences of the newly received units.
        public void ReceiveAllLineItems(DBSession session, PurchaseOrder order)
        {
            foreach (LineItem item in order.LineItems)
            {
                item.ItemsReceivedCount = item.Quantity;
                item.CurrentItemReceiveCount = 0;
            }
            order.ReceivedDate = order.ReceivedDate ?? DateTime.Now;
            PersistPurchaseOrder(session, order);
        }

        // Gives a stored order the number the order now has (its licences follow); refused when
        // another order has that number.
        public void SetPurchaseOrderNumber(DBSession session, PurchaseOrder order, string originalNumber)
        {
            DataStore store = session.Store;
            PurchaseOrder stored = store.FindPurchaseOrder(order.Id);
            if (stored == null)
            {
                throw new PurchasingException(PurchasingErrorCode.PurchaseOrderNotFound, originalNumber);
            }
            EnsureNumberIsFree(store, order.Id, order.Number);
            stored.Number = order.Number;
            foreach (SoftwareLicense license in store.Licenses.Where(l => l.PurchaseOrderId == order.Id))
            {
                license.PurchaseOrderNumber = order.Number;
            }
            store.NotifyChanged("PurchaseOrders");
        }

        public PurchaseOrderCollection GetPurchaseOrderByNumber(DBSession session, string number)
        {
            PurchaseOrderCollection result = new PurchaseOrderCollection();
            foreach (PurchaseOrder stored in FindByNumber(session.Store, number))
            {
                result.Add(session.Store.LoadPurchaseOrder(stored.Id));
            }
            return result;
        }

        // Copies of the line items of the stored orders with that number.
        public LineItemCollection GetLineItems(DBSession session, string number)
        {
            return new LineItemCollection(FindByNumber(session.Store, number)
                .SelectMany(order => order.LineItems)
                .Select(item => item.Clone()));
        }

        // Stores copies of the order, each with the next number; with copyItems the lines come along,
        // nothing received yet.
        public IdCollection CopyPurchaseOrder(DBSession session, PurchaseOrder order, int copies, bool copyItems)
        {
            if (copies < 0)
            {
                throw new ArgumentOutOfRangeException("copies");
            }
            DataStore store = session.Store;
            PurchaseOrder source = store.LoadPurchaseOrder(order.Id) ?? order.Clone();
            IdCollection ids = new IdCollection();
            for (int i = 0; i < copies; i++)
            {
                PurchaseOrder copy = source.Clone();
                copy.Id = store.NextId("PurchaseOrder");
                copy.Number = PurchaseOrderNumberingConfiguration.TakeNextNumber(store);
                copy.CreatedDate = DateTime.Now;
                copy.ReceivedDate = null;
                copy.IsOpen = true;
                copy.Attachments.Clear();
                copy.LineItems.Clear();
                if (copyItems)
                {
                    foreach (LineItem item in source.LineItems)
                    {
                        LineItem line = item.Clone();
                        line.Id = store.NextId("LineItem");
                        line.ItemsReceivedCount = 0;
                        line.CurrentItemReceiveCount = 0;
                        copy.LineItems.Add(line);
                    }
                }
                store.StorePurchaseOrder(copy);
                ids.Add(copy.Id);
            }
            if (copies > 0)
            {
                store.NotifyChanged("PurchaseOrders");
            }
            return ids;
        }

        public void DeletePurchaseOrder(DBSession session, PurchaseOrder order)
        {
            DataStore store = session.Store;
            string holder = store.GetLockHolder(order.Id);
            if (holder != null && !IsSessionUser(session, holder))
            {
                throw new PurchasingException(PurchasingErrorCode.PurchaseOrderLocked, order.Number, holder);
            }
            store.PurchaseOrders.RemoveAll(stored => stored.Id == order.Id);
            store.Locks.Remove(order.Id);
            store.Attachments.Remove(order.Id);
            session.Detach(order);
            store.NotifyChanged("PurchaseOrders");
        }

        // Id and number of a stored order; Id 0 when there is none.
        public PurchaseOrderInfo GetPurchaseOrderInfo(DBSession session, int id)
        {
            PurchaseOrder stored = session.Store.FindPurchaseOrder(id);
            return stored == null ? new PurchaseOrderInfo(0, string.Empty) : stored.ToInfo();
        }

        public SoftwareLicenseCollection FindSoftwareLicenses(DBSession session, string number)
        {
            SoftwareLicenseCollection result = new SoftwareLicenseCollection();
            foreach (SoftwareLicense license in session.Store.Licenses
                .Where(l => string.Equals(l.PurchaseOrderNumber, number, StringComparison.OrdinalIgnoreCase)))
            {
                result.Add(license.Clone());
            }
            return result;
        }

        // Whether the line's product is tied to a software title.
        public bool IsAssociatedWithTitle(DBSession session, LineItem lineItem)
        {
            return !string.IsNullOrEmpty(GetSoftwareTitle(session.Store, lineItem));
        }

        // A new line from a master item (price, product information, quantity 1), added to the order.
        public LineItem AddLineItem(DBSession session, PurchaseOrder order, int masterItemId)
        {
            MasterItem item = session.Store.FindMasterItem(masterItemId);
            if (item == null)
            {
                throw new PurchasingException(PurchasingErrorCode.MasterItemNotFound, masterItemId);
            }
            LineItem line = new LineItem();
            line.MasterItemId = item.Id;
            line.Price = item.Price;
            line.Quantity = 1;
            line.ItemsReceivedCount = 0;
            line.CurrentItemReceiveCount = 0;
            line.ProductInformation.PartNumber = item.PartNumber;
            line.ProductInformation.Name = item.Name;
            line.ProductInformation.SoftwareTitle = item.SoftwareTitle;
            line.ShouldCreateSoftwareLicenses = item.HasSoftwareTitle;
            line.LicenseCreationMethod = LicenseCreationMethod.SingleLicense;
            line.LicenseCount = item.HasSoftwareTitle ? (int?)1 : null;
            order.LineItems.Add(line);
            return line;
        }

        public SearchHandler SearchPurchasing(DBSession session, string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }
            DataStore store = session.Store;
            return new SearchHandler(text, searchText => Search(store, searchText));
        }

        // The handler's result (the search runs now if it has not run yet).
        public DataSet GetPurchasingSearchResults(DBSession session, SearchHandler handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }
            if (!handler.IsCompleted)
            {
                handler.Search();
            }
            return handler.Result ?? new DataSet();
        }

        public Message BuildPurchaseOrderEmail(PurchaseOrder order, string address)
        {
            string vendor = order.VendorInformation.Vendor == null ? string.Empty : order.VendorInformation.Vendor.Name;
            StringBuilder body = new StringBuilder();
            body.AppendLine(string.Format(CultureInfo.CurrentCulture, "Purchase order {0} for {1}.", order.Number, vendor));
            if (order.RequestedBy != null)
            {
                body.AppendLine("Requested by: " + order.RequestedBy.FullName);
            }
            if (order.RequiredByDate.HasValue)
            {
                body.AppendLine("Required by: " + order.RequiredByDate.Value.ToShortDateString());
            }
            body.AppendLine(string.Format(CultureInfo.CurrentCulture, "Total: {0:N2}", order.Total));
            body.AppendLine("The purchase order is attached.");
            return new Message
            {
                To = address,
                Subject = string.Format(CultureInfo.CurrentCulture, "Purchase Order {0} - {1}", order.Number, vendor),
                Body = body.ToString()
            };
        }

        public void Dispose()
        {
        }

        private bool TryLock(DBSession session, PurchaseOrder order)
        {
            string holder = session.Store.GetLockHolder(order.Id);
            if (holder != null && !IsSessionUser(session, holder))
            {
                order.WasLocked = false;
                order.LockedBy = holder;
                return false;
            }
            if (holder == null)
            {
                session.Store.Locks[order.Id] = session.Credentials.UserName;
                session.Store.NotifyChanged("Locks");
            }
            order.WasLocked = true;
            order.LockedBy = session.Credentials.UserName;
            return true;
        }

        private static bool IsSessionUser(DBSession session, string userName)
        {
            return string.Equals(userName, session.Credentials.UserName, StringComparison.OrdinalIgnoreCase);
        }

        private static IEnumerable<PurchaseOrder> FindByNumber(DataStore store, string number)
        {
            string wanted = (number ?? string.Empty).Trim();
            return store.PurchaseOrders
                .Where(order => string.Equals((order.Number ?? string.Empty).Trim(), wanted, StringComparison.OrdinalIgnoreCase))
                .ToList();
        }

        private static void EnsureNumberIsFree(DataStore store, int orderId, string number)
        {
            if (string.IsNullOrWhiteSpace(number))
            {
                return;
            }
            if (FindByNumber(store, number).Any(other => other.Id != orderId))
            {
                throw new PurchasingException(PurchasingErrorCode.DuplicatePurchaseOrderNumber, number);
            }
        }

        private static string GetSoftwareTitle(DataStore store, LineItem lineItem)
        {
            MasterItem item = store.FindMasterItem(lineItem.MasterItemId);
            return item != null ? item.SoftwareTitle : lineItem.ProductInformation.SoftwareTitle;
        }

        // Single licences: one per newly received unit. Bundle: one licence of LicenseCount seats, made
        // once for the line when units are first received.
        private static bool CreateLicenses(DataStore store, PurchaseOrder order, PurchaseOrder previous)
        {
            bool created = false;
            foreach (LineItem item in order.LineItems.Where(line => line.ShouldCreateSoftwareLicenses))
            {
                string title = GetSoftwareTitle(store, item);
                if (string.IsNullOrEmpty(title))
                {
                    continue;
                }
                LineItem before = previous == null ? null : previous.LineItems.FirstOrDefault(line => line.Id == item.Id);
                int grown = (item.ItemsReceivedCount ?? 0) - (before == null ? 0 : before.ItemsReceivedCount ?? 0);
                if (grown <= 0)
                {
                    continue;
                }
                if (item.LicenseCreationMethod == LicenseCreationMethod.BundleLicense)
                {
                    if (!store.Licenses.Any(l => l.LineItemId == item.Id && l.IsBundle))
                    {
                        store.Licenses.Add(NewLicense(store, order, item, title, Math.Max(1, item.LicenseCount ?? 1), true));
                        created = true;
                    }
                }
                else
                {
                    for (int i = 0; i < grown; i++)
                    {
                        store.Licenses.Add(NewLicense(store, order, item, title, 1, false));
                    }
                    created = true;
                }
            }
            return created;
        }

        private static SoftwareLicense NewLicense(DataStore store, PurchaseOrder order, LineItem item, string title, int seats, bool isBundle)
        {
            return new SoftwareLicense
            {
                Id = store.NextId("License"),
                SoftwareTitle = title,
                Seats = seats,
                PurchaseOrderId = order.Id,
                PurchaseOrderNumber = order.Number,
                LineItemId = item.Id,
                IsBundle = isBundle,
                CreatedDate = DateTime.Now
            };
        }

        // Table "Purchase": the orders whose number, vendor, requestor, comment or note contain the text.
        private static DataSet Search(DataStore store, string text)
        {
            DataSet result = new DataSet();
            if (string.IsNullOrEmpty(text))
            {
                return result;
            }
            List<PurchaseOrder> found = store.PurchaseOrders.Where(order =>
                Contains(order.Number, text)
                || (order.VendorInformation.Vendor != null && Contains(order.VendorInformation.Vendor.Name, text))
                || (order.RequestedBy != null && Contains(order.RequestedBy.FullName, text))
                || Contains(order.Comment, text)
                || Contains(order.Note, text)).ToList();
            result.Tables.Add(store.BuildPurchaseTable("Purchase", true, found));
            return result;
        }

        private static bool Contains(string value, string text)
        {
            return value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
