// Stand-in for the database: working replacement. One in-process store shared by all sessions, filled from the embedded seed (vendors, users, master items); views are DataTables built from it on request.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.Inventory;
using BrariVan.Core.BOM.Purchasing;
using BrariVan.Core.BOM.SoftwareLicensing;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Core.DataAccess
{
    public sealed class DataStore
    {
        public const string SeedResourceName = "Stubs.Seed.xml";

        private static readonly object CurrentLock = new object();
        private static DataStore _current;

        private readonly Dictionary<string, int> _nextIds = new Dictionary<string, int>();

        private DataStore()
        {
            Vendors = new List<Vendor>();
            Users = new List<User>();
            MasterItems = new List<MasterItem>();
            PurchaseOrders = new List<PurchaseOrder>();
            Locks = new Dictionary<int, string>();
            Attachments = new Dictionary<int, List<AttachmentInfo>>();
            Licenses = new List<SoftwareLicense>();
            Settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public static DataStore Current
        {
            get
            {
                lock (CurrentLock)
                {
                    if (_current == null)
                    {
                        _current = FromSeed();
                    }
                    return _current;
                }
            }
        }

        // A fresh store from the seed (tests).
        public static void Reset()
        {
            lock (CurrentLock)
            {
                _current = FromSeed();
            }
        }

        // Raised for the changes of whichever store is current, so a listener outlives Reset.
        public static event EventHandler Changed;

        public List<Vendor> Vendors { get; private set; }

        public List<User> Users { get; private set; }

        public List<MasterItem> MasterItems { get; private set; }

        // Stored orders (never handed out: readers get clones).
        public List<PurchaseOrder> PurchaseOrders { get; private set; }

        // Order id -> user name of the lock holder.
        public Dictionary<int, string> Locks { get; private set; }

        // Order id -> attached files.
        public Dictionary<int, List<AttachmentInfo>> Attachments { get; private set; }

        public List<SoftwareLicense> Licenses { get; private set; }

        // Configuration values by key.
        public Dictionary<string, string> Settings { get; private set; }

        // The next id of a kind ("PurchaseOrder", "LineItem", "License", "Vendor", "User", "MasterItem").
        public int NextId(string kind)
        {
            int next;
            if (!_nextIds.TryGetValue(kind, out next))
            {
                next = 1;
            }
            _nextIds[kind] = next + 1;
            return next;
        }

        public string GetSetting(string key, string defaultValue)
        {
            string value;
            return Settings.TryGetValue(key, out value) ? value : defaultValue;
        }

        public PurchaseOrder FindPurchaseOrder(int id)
        {
            return PurchaseOrders.FirstOrDefault(order => order.Id == id);
        }

        // A copy of the stored order with its attachments; null when there is none.
        public PurchaseOrder LoadPurchaseOrder(int id)
        {
            PurchaseOrder stored = FindPurchaseOrder(id);
            if (stored == null)
            {
                return null;
            }
            PurchaseOrder order = stored.Clone();
            List<AttachmentInfo> files;
            if (Attachments.TryGetValue(id, out files))
            {
                foreach (AttachmentInfo file in files)
                {
                    order.Attachments.Add(file.Clone());
                }
            }
            order.SavedVersion = order.ChangeVersion;
            return order;
        }

        // Stores a copy of the order (added or replacing the one with its Id) and its attachments.
        // The stored copy holds no lock information; locks live in Locks.
        public void StorePurchaseOrder(PurchaseOrder order)
        {
            PurchaseOrder stored = order.Clone();
            stored.WasLocked = false;
            stored.LockedBy = null;
            stored.Attachments.Clear();
            int index = PurchaseOrders.FindIndex(o => o.Id == order.Id);
            if (index >= 0)
            {
                PurchaseOrders[index] = stored;
            }
            else
            {
                PurchaseOrders.Add(stored);
            }
            Attachments[order.Id] = order.Attachments.Select(a => a.Clone()).ToList();
            order.SavedVersion = order.ChangeVersion;
        }

        public MasterItem FindMasterItem(int id)
        {
            return MasterItems.FirstOrDefault(item => item.Id == id);
        }

        public string GetLockHolder(int purchaseOrderId)
        {
            string holder;
            return Locks.TryGetValue(purchaseOrderId, out holder) ? holder : null;
        }

        // Raised by every writer after its change.
        public void NotifyChanged(string area)
        {
            EventHandler handler = Changed;
            if (handler != null)
            {
                handler(this, new StoreChangedEventArgs(area));
            }
        }

        public DataTable GetTable(string name)
        {
            switch (name)
            {
                case "V_Purchasing$Browse":
                    return BuildPurchaseTable(name, false);
                case "Purchase":
                    return BuildPurchaseTable(name, true);
                case "V_MasterItems":
                    return BuildMasterItemsTable(name);
                case "V_Users":
                    return BuildUsersTable(name);
                case "V_Vendors":
                    return BuildVendorsTable(name);
                case "licenses":
                    return BuildLicensesTable(name, Licenses);
                default:
                    throw new ArgumentException("The store has no table or view named '" + name + "'.", "name");
            }
        }

        public DataTable BuildPurchaseTable(string name, bool withText)
        {
            return BuildPurchaseTable(name, withText, PurchaseOrders);
        }

        public DataTable BuildPurchaseTable(string name, bool withText, IEnumerable<PurchaseOrder> orders)
        {
            DataTable table = new DataTable(name);
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Number", typeof(string));
            table.Columns.Add("VendorName", typeof(string));
            table.Columns.Add("RequestedBy", typeof(string));
            table.Columns.Add("CreatedDate", typeof(DateTime));
            table.Columns.Add("RequiredByDate", typeof(DateTime));
            table.Columns.Add("Status", typeof(string));
            table.Columns.Add("Total", typeof(decimal));
            table.Columns.Add("LockedBy", typeof(string));
            table.Columns.Add("NumberOfAttachments", typeof(int));
            if (withText)
            {
                table.Columns.Add("Comment", typeof(string));
                table.Columns.Add("Note", typeof(string));
            }
            table.PrimaryKey = new[] { table.Columns["ID"] };
            foreach (PurchaseOrder order in orders.OrderBy(o => o.Id))
            {
                DataRow row = table.NewRow();
                row["ID"] = order.Id;
                row["Number"] = order.Number ?? string.Empty;
                row["VendorName"] = order.VendorInformation.Vendor == null ? string.Empty : order.VendorInformation.Vendor.Name;
                row["RequestedBy"] = order.RequestedBy == null ? string.Empty : order.RequestedBy.FullName;
                row["CreatedDate"] = order.CreatedDate;
                row["RequiredByDate"] = order.RequiredByDate.HasValue ? (object)order.RequiredByDate.Value : DBNull.Value;
                row["Status"] = order.IsOpen ? "Open" : "Closed";
                row["Total"] = order.Total;
                row["LockedBy"] = (object)GetLockHolder(order.Id) ?? DBNull.Value;
                List<AttachmentInfo> files;
                row["NumberOfAttachments"] = Attachments.TryGetValue(order.Id, out files) ? files.Count : 0;
                if (withText)
                {
                    row["Comment"] = order.Comment ?? string.Empty;
                    row["Note"] = order.Note ?? string.Empty;
                }
                table.Rows.Add(row);
            }
            table.AcceptChanges();
            return table;
        }

        public static DataTable BuildLicensesTable(string name, IEnumerable<SoftwareLicense> licenses)
        {
            DataTable table = new DataTable(name);
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("SoftwareTitle", typeof(string));
            table.Columns.Add("Seats", typeof(int));
            table.Columns.Add("PurchaseOrderNumber", typeof(string));
            table.Columns.Add("CreatedDate", typeof(DateTime));
            foreach (SoftwareLicense license in licenses)
            {
                table.Rows.Add(license.Id, license.SoftwareTitle, license.Seats, license.PurchaseOrderNumber, license.CreatedDate);
            }
            table.AcceptChanges();
            return table;
        }

        private DataTable BuildMasterItemsTable(string name)
        {
            DataTable table = new DataTable(name);
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("PartNumber", typeof(string));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Price", typeof(decimal));
            table.Columns.Add("SoftwareTitle", typeof(string));
            foreach (MasterItem item in MasterItems)
            {
                table.Rows.Add(item.Id, item.PartNumber, item.Name, item.Price, item.SoftwareTitle ?? string.Empty);
            }
            table.AcceptChanges();
            return table;
        }

        private DataTable BuildUsersTable(string name)
        {
            DataTable table = new DataTable(name);
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("UserName", typeof(string));
            table.Columns.Add("FullName", typeof(string));
            table.Columns.Add("Email", typeof(string));
            foreach (User user in Users)
            {
                table.Rows.Add(user.Id, user.UserName, user.FullName, user.Email.Address);
            }
            table.AcceptChanges();
            return table;
        }

        private DataTable BuildVendorsTable(string name)
        {
            DataTable table = new DataTable(name);
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("ContactName", typeof(string));
            table.Columns.Add("Phone", typeof(string));
            table.Columns.Add("Email", typeof(string));
            table.Columns.Add("Terms", typeof(string));
            foreach (Vendor vendor in Vendors)
            {
                table.Rows.Add(vendor.Id, vendor.Name, vendor.ContactInfo.ContactName, vendor.ContactInfo.Phone.Number,
                    vendor.ContactInfo.Email.Address, vendor.Terms);
            }
            table.AcceptChanges();
            return table;
        }

        // A deep copy of everything the store holds (transactions restore it on rollback).
        internal DataStore CaptureState()
        {
            DataStore copy = new DataStore();
            copy.CopyStateFrom(this);
            return copy;
        }

        internal void RestoreState(DataStore state)
        {
            CopyStateFrom(state);
            NotifyChanged("All");
        }

        private void CopyStateFrom(DataStore source)
        {
            Replace(Vendors, source.Vendors.Select(v => v.Clone()));
            Replace(Users, source.Users.Select(u => u.Clone()));
            Replace(MasterItems, source.MasterItems.Select(m => m.Clone()));
            Replace(PurchaseOrders, source.PurchaseOrders.Select(o => o.Clone()));
            Replace(Licenses, source.Licenses.Select(l => l.Clone()));
            Locks.Clear();
            foreach (KeyValuePair<int, string> pair in source.Locks)
            {
                Locks.Add(pair.Key, pair.Value);
            }
            Attachments.Clear();
            foreach (KeyValuePair<int, List<AttachmentInfo>> pair in source.Attachments)
            {
                Attachments.Add(pair.Key, pair.Value.Select(a => a.Clone()).ToList());
            }
            Settings.Clear();
            foreach (KeyValuePair<string, string> pair in source.Settings)
            {
                Settings.Add(pair.Key, pair.Value);
            }
            _nextIds.Clear();
            foreach (KeyValuePair<string, int> pair in source._nextIds)
            {
                _nextIds.Add(pair.Key, pair.Value);
            }
        }

        private static void Replace<T>(List<T> list, IEnumerable<T> items)
        {
            List<T> newItems = items.ToList();
            list.Clear();
            list.AddRange(newItems);
        }

        private static DataStore FromSeed()
        {
            using (Stream stream = typeof(DataStore).Assembly.GetManifestResourceStream(SeedResourceName))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("The seed resource '" + SeedResourceName + "' is missing from the Stubs assembly.");
                }
                return FromSeed(XDocument.Load(stream));
            }
        }

        private static DataStore FromSeed(XDocument seed)
        {
            DataStore store = new DataStore();
            XElement root = seed.Root;
            foreach (XElement element in root.Elements("Vendor"))
            {
                Vendor vendor = new Vendor
                {
                    Id = Int(element, "Id"),
                    Name = Text(element, "Name"),
                    Terms = Text(element, "Terms")
                };
                vendor.ContactInfo.ContactName = Text(element, "ContactName");
                vendor.ContactInfo.Address.Line1 = Text(element, "Address1");
                vendor.ContactInfo.Address.Line2 = Text(element, "Address2");
                vendor.ContactInfo.Address.Line3 = Text(element, "Address3");
                vendor.ContactInfo.Phone.Number = Text(element, "Phone");
                vendor.ContactInfo.Fax.Number = Text(element, "Fax");
                vendor.ContactInfo.Email.Address = Text(element, "Email");
                store.Vendors.Add(vendor);
            }
            foreach (XElement element in root.Elements("User"))
            {
                User user = new User
                {
                    Id = Int(element, "Id"),
                    UserName = Text(element, "UserName"),
                    FullName = Text(element, "FullName")
                };
                user.Email.Address = Text(element, "Email");
                store.Users.Add(user);
            }
            foreach (XElement element in root.Elements("MasterItem"))
            {
                store.MasterItems.Add(new MasterItem
                {
                    Id = Int(element, "Id"),
                    PartNumber = Text(element, "PartNumber"),
                    Name = Text(element, "Name"),
                    Price = decimal.Parse(Text(element, "Price") ?? "0", CultureInfo.InvariantCulture),
                    SoftwareTitle = Text(element, "SoftwareTitle")
                });
            }
            foreach (XElement element in root.Elements("Setting"))
            {
                store.Settings[Text(element, "Key")] = Text(element, "Value") ?? string.Empty;
            }
            store._nextIds["Vendor"] = store.Vendors.Select(v => v.Id).DefaultIfEmpty(0).Max() + 1;
            store._nextIds["User"] = store.Users.Select(u => u.Id).DefaultIfEmpty(0).Max() + 1;
            store._nextIds["MasterItem"] = store.MasterItems.Select(m => m.Id).DefaultIfEmpty(0).Max() + 1;
            return store;
        }

        private static string Text(XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            return attribute == null ? null : attribute.Value;
        }

        private static int Int(XElement element, string name)
        {
            return int.Parse(Text(element, name), CultureInfo.InvariantCulture);
        }
    }
}
