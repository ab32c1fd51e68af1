// Stand-in for the purchasing business objects (purchase order, line items and their parts): working replacement. Change notification, IEditableObject, deep clones and computed totals.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.BOM.Purchasing
{
    public enum LicenseCreationMethod
    {
        SingleLicense,
        BundleLicense
    }

    public class LineItemProductInfo : BomObject
    {
        private string _partNumber;
        private string _name;
        private string _softwareTitle;

        public string PartNumber
        {
            get { return _partNumber; }
            set { SetField(ref _partNumber, value); }
        }

        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        public string SoftwareTitle
        {
            get { return _softwareTitle; }
            set { SetField(ref _softwareTitle, value); }
        }

        public void CopyFrom(LineItemProductInfo other)
        {
            PartNumber = other.PartNumber;
            Name = other.Name;
            SoftwareTitle = other.SoftwareTitle;
        }
    }

    public class LineItem : BomObject, IEditableObject
    {
        private int _id;
        private int _masterItemId;
        private decimal _price;
        private int _quantity;
        private int? _itemsReceivedCount;
        private int? _currentItemReceiveCount = 0;
        private bool _shouldCreateTrackedItems;
        private bool _shouldCreateSoftwareLicenses;
        private int? _licenseCount;
        private LicenseCreationMethod _licenseCreationMethod;
        private LineItem _editSnapshot;

        public LineItem()
        {
            ProductInformation = new LineItemProductInfo();
            Own(ProductInformation);
        }

        public int Id
        {
            get { return _id; }
            set { SetField(ref _id, value); }
        }

        public int MasterItemId
        {
            get { return _masterItemId; }
            set { SetField(ref _masterItemId, value); }
        }

        public decimal Price
        {
            get { return _price; }
            set
            {
                if (SetField(ref _price, value))
                {
                    OnPropertyChanged("Total");
                }
            }
        }

        public int Quantity
        {
            get { return _quantity; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "The quantity cannot be negative.");
                }
                if (SetField(ref _quantity, value))
                {
                    OnPropertyChanged("Total");
                }
            }
        }

        public decimal Total
        {
            get { return Price * Quantity; }
        }

        // Units received by earlier saves.
        public int? ItemsReceivedCount
        {
            get { return _itemsReceivedCount; }
            set { SetField(ref _itemsReceivedCount, value); }
        }

        // Units received in the current edit, not yet committed to ItemsReceivedCount.
        public int? CurrentItemReceiveCount
        {
            get { return _currentItemReceiveCount; }
            set { SetField(ref _currentItemReceiveCount, value); }
        }

        public bool ShouldCreateTrackedItems
        {
            get { return _shouldCreateTrackedItems; }
            set { SetField(ref _shouldCreateTrackedItems, value); }
        }

        public bool ShouldCreateSoftwareLicenses
        {
            get { return _shouldCreateSoftwareLicenses; }
            set { SetField(ref _shouldCreateSoftwareLicenses, value); }
        }

        public int? LicenseCount
        {
            get { return _licenseCount; }
            set { SetField(ref _licenseCount, value); }
        }

        public LicenseCreationMethod LicenseCreationMethod
        {
            get { return _licenseCreationMethod; }
            set { SetField(ref _licenseCreationMethod, value); }
        }

        public LineItemProductInfo ProductInformation { get; private set; }

        public bool IsFullyReceived
        {
            get { return (ItemsReceivedCount ?? 0) >= Quantity; }
        }

        public LineItem Clone()
        {
            LineItem clone = new LineItem();
            clone.CopyFrom(this);
            return clone;
        }

        public void CopyFrom(LineItem other)
        {
            Id = other.Id;
            MasterItemId = other.MasterItemId;
            Price = other.Price;
            Quantity = other.Quantity;
            ItemsReceivedCount = other.ItemsReceivedCount;
            CurrentItemReceiveCount = other.CurrentItemReceiveCount;
            ShouldCreateTrackedItems = other.ShouldCreateTrackedItems;
            ShouldCreateSoftwareLicenses = other.ShouldCreateSoftwareLicenses;
            LicenseCount = other.LicenseCount;
            LicenseCreationMethod = other.LicenseCreationMethod;
            ProductInformation.CopyFrom(other.ProductInformation);
        }

        public void BeginEdit()
        {
            if (_editSnapshot == null)
            {
                _editSnapshot = Clone();
            }
        }

        public void CancelEdit()
        {
            if (_editSnapshot != null)
            {
                LineItem snapshot = _editSnapshot;
                _editSnapshot = null;
                CopyFrom(snapshot);
            }
        }

        public void EndEdit()
        {
            _editSnapshot = null;
        }
    }

    public class LineItemCollection : BindingList<LineItem>
    {
        public LineItemCollection()
        {
        }

        public LineItemCollection(IEnumerable<LineItem> items)
        {
            foreach (LineItem item in items)
            {
                Add(item);
            }
        }

        public decimal Total
        {
            get { return this.Sum(item => item.Total); }
        }
    }

    public class PurchaseOrderBillingInfo : BomObject
    {
        private string _billTo;
        private string _paymentTerms;

        public string BillTo
        {
            get { return _billTo; }
            set { SetField(ref _billTo, value); }
        }

        public string PaymentTerms
        {
            get { return _paymentTerms; }
            set { SetField(ref _paymentTerms, value); }
        }

        public void CopyFrom(PurchaseOrderBillingInfo other)
        {
            BillTo = other.BillTo;
            PaymentTerms = other.PaymentTerms;
        }
    }

    public class PurchaseOrderShippingInfo : BomObject
    {
        private string _shipTo;
        private string _comment;

        public string ShipTo
        {
            get { return _shipTo; }
            set { SetField(ref _shipTo, value); }
        }

        public string Comment
        {
            get { return _comment; }
            set { SetField(ref _comment, value); }
        }

        public void CopyFrom(PurchaseOrderShippingInfo other)
        {
            ShipTo = other.ShipTo;
            Comment = other.Comment;
        }
    }

    public class PurchaseOrderVendorInfo : BomObject
    {
        private VendorInfo _vendor;
        private string _contact;

        public PurchaseOrderVendorInfo()
        {
            Address = new AddressContact();
            Phone = new PhoneContact();
            Fax = new FaxContact();
            Own(Address);
            Own(Phone);
            Own(Fax);
        }

        public VendorInfo Vendor
        {
            get { return _vendor; }
            set { SetField(ref _vendor, value); }
        }

        public string Contact
        {
            get { return _contact; }
            set { SetField(ref _contact, value); }
        }

        public AddressContact Address { get; private set; }

        public PhoneContact Phone { get; private set; }

        public FaxContact Fax { get; private set; }

        public void CopyFrom(PurchaseOrderVendorInfo other)
        {
            Vendor = other.Vendor == null ? null : other.Vendor.Clone();
            Contact = other.Contact;
            Address.CopyFrom(other.Address);
            Phone.Number = other.Phone.Number;
            Fax.Number = other.Fax.Number;
        }
    }

    public class PurchaseOrderInfo
    {
        public PurchaseOrderInfo(int id, string number)
        {
            Id = id;
            Number = number;
        }

        public int Id { get; set; }

        public string Number { get; set; }

        public override string ToString()
        {
            return Number;
        }
    }

    public class PurchaseOrderCollection : List<PurchaseOrder>
    {
    }

    public class PurchaseOrder : BomObject, IEditableObject
    {
        private int _id;
        private string _number;
        private bool _wasLocked;
        private string _lockedBy;
        private UserInfo _requestedBy;
        private DateTime? _receivedDate;
        private DateTime _createdDate;
        private DateTime? _requiredByDate;
        private string _comment;
        private string _note;
        private bool _isOpen = true;
        private decimal _shipping;
        private decimal _taxRate;
        private bool _taxShipping;
        private PurchaseOrder _editSnapshot;
        private List<LineItem> _editLineItems;

        public PurchaseOrder()
        {
            _createdDate = DateTime.Now;
            LineItems = new LineItemCollection();
            BillingInformation = new PurchaseOrderBillingInfo();
            ShippingInformation = new PurchaseOrderShippingInfo();
            VendorInformation = new PurchaseOrderVendorInfo();
            UserDefinedFields = new UserDefinedFieldsDictionary();
            Attachments = new AttachmentInfoCollection();
            Own(BillingInformation);
            Own(ShippingInformation);
            Own(VendorInformation);
            foreach (MappedFieldHelper slot in UserDefinedFields.Slots)
            {
                Own(slot);
            }
            LineItems.ListChanged += LineItems_ListChanged;
            Attachments.ListChanged += (sender, e) => OnModified();
            Modified += (sender, e) => ChangeVersion++;
        }

        public int Id
        {
            get { return _id; }
            set { SetField(ref _id, value); }
        }

        public string Number
        {
            get { return _number; }
            set { SetField(ref _number, value); }
        }

        // True when the loading session holds the order's lock.
        public bool WasLocked
        {
            get { return _wasLocked; }
            set { SetField(ref _wasLocked, value); }
        }

        // User name of the lock holder, when known.
        public string LockedBy
        {
            get { return _lockedBy; }
            set { SetField(ref _lockedBy, value); }
        }

        public UserInfo RequestedBy
        {
            get { return _requestedBy; }
            set { SetField(ref _requestedBy, value); }
        }

        public DateTime? ReceivedDate
        {
            get { return _receivedDate; }
            set { SetField(ref _receivedDate, value); }
        }

        public DateTime CreatedDate
        {
            get { return _createdDate; }
            set { SetField(ref _createdDate, value); }
        }

        public DateTime? RequiredByDate
        {
            get { return _requiredByDate; }
            set { SetField(ref _requiredByDate, value); }
        }

        public string Comment
        {
            get { return _comment; }
            set { SetField(ref _comment, value); }
        }

        public string Note
        {
            get { return _note; }
            set { SetField(ref _note, value); }
        }

        public bool IsOpen
        {
            get { return _isOpen; }
            set { SetField(ref _isOpen, value); }
        }

        // Shipping charge, added to the total (and taxed when TaxShipping).
        public decimal Shipping
        {
            get { return _shipping; }
            set
            {
                if (SetField(ref _shipping, value))
                {
                    RaiseTotalsChanged();
                }
            }
        }

        // Sales tax rate in percent, taken from the sales tax configuration when the order is built.
        public decimal TaxRate
        {
            get { return _taxRate; }
            set
            {
                if (SetField(ref _taxRate, value))
                {
                    RaiseTotalsChanged();
                }
            }
        }

        public bool TaxShipping
        {
            get { return _taxShipping; }
            set
            {
                if (SetField(ref _taxShipping, value))
                {
                    RaiseTotalsChanged();
                }
            }
        }

        public decimal SubTotal
        {
            get { return LineItems.Total; }
        }

        public decimal Tax
        {
            get
            {
                decimal taxable = SubTotal + (TaxShipping ? Shipping : 0m);
                return Math.Round(taxable * TaxRate / 100m, 2, MidpointRounding.AwayFromZero);
            }
        }

        public decimal Total
        {
            get { return SubTotal + Shipping + Tax; }
        }

        public LineItemCollection LineItems { get; private set; }

        public PurchaseOrderBillingInfo BillingInformation { get; private set; }

        public PurchaseOrderShippingInfo ShippingInformation { get; private set; }

        public PurchaseOrderVendorInfo VendorInformation { get; private set; }

        public UserDefinedFieldsDictionary UserDefinedFields { get; private set; }

        public AttachmentInfoCollection Attachments { get; private set; }

        // Counts every change to the order or its parts (a session saves only changed orders).
        internal int ChangeVersion { get; private set; }

        // ChangeVersion when the store last read or wrote the order.
        internal int SavedVersion { get; set; }

        public PurchaseOrder Clone()
        {
            PurchaseOrder clone = new PurchaseOrder();
            clone.CopyFrom(this);
            return clone;
        }

        public PurchaseOrderInfo ToInfo()
        {
            return new PurchaseOrderInfo(Id, Number);
        }

        // Copies every value of other into this order, keeping this order's part objects; the line
        // items become copies of other's.
        public void CopyFrom(PurchaseOrder other)
        {
            CopyFrom(other, other.LineItems.Select(item => item.Clone()).ToList());
        }

        // lineItems: the instances to hold, already carrying other's line values.
        private void CopyFrom(PurchaseOrder other, IList<LineItem> lineItems)
        {
            Id = other.Id;
            Number = other.Number;
            WasLocked = other.WasLocked;
            LockedBy = other.LockedBy;
            RequestedBy = other.RequestedBy == null ? null : other.RequestedBy.Clone();
            ReceivedDate = other.ReceivedDate;
            CreatedDate = other.CreatedDate;
            RequiredByDate = other.RequiredByDate;
            Comment = other.Comment;
            Note = other.Note;
            IsOpen = other.IsOpen;
            Shipping = other.Shipping;
            TaxRate = other.TaxRate;
            TaxShipping = other.TaxShipping;
            BillingInformation.CopyFrom(other.BillingInformation);
            ShippingInformation.CopyFrom(other.ShippingInformation);
            VendorInformation.CopyFrom(other.VendorInformation);
            UserDefinedFields.CopyFrom(other.UserDefinedFields);
            ReplaceItems(LineItems, lineItems);
            ReplaceItems(Attachments, other.Attachments.Select(item => item.Clone()));
        }

        public void BeginEdit()
        {
            if (_editSnapshot == null)
            {
                _editSnapshot = Clone();
                _editLineItems = LineItems.ToList();
            }
        }

        // Restores the values held at BeginEdit; the line item objects of that time come back (bound
        // controls keep working) with their values of that time.
        public void CancelEdit()
        {
            if (_editSnapshot != null)
            {
                PurchaseOrder snapshot = _editSnapshot;
                List<LineItem> lineItems = _editLineItems;
                _editSnapshot = null;
                _editLineItems = null;
                for (int i = 0; i < lineItems.Count; i++)
                {
                    lineItems[i].CopyFrom(snapshot.LineItems[i]);
                }
                CopyFrom(snapshot, lineItems);
            }
        }

        public void EndEdit()
        {
            _editSnapshot = null;
            _editLineItems = null;
        }

        public override string ToString()
        {
            return Number;
        }

        private static void ReplaceItems<T>(BindingList<T> list, IEnumerable<T> items)
        {
            List<T> newItems = items.ToList();
            bool raise = list.RaiseListChangedEvents;
            list.RaiseListChangedEvents = false;
            try
            {
                list.Clear();
                foreach (T item in newItems)
                {
                    list.Add(item);
                }
            }
            finally
            {
                list.RaiseListChangedEvents = raise;
            }
            list.ResetBindings();
        }

        private void LineItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            RaiseTotalsChanged();
        }

        private void RaiseTotalsChanged()
        {
            OnPropertyChanged("SubTotal");
            OnPropertyChanged("Tax");
            OnPropertyChanged("Total");
        }
    }
}
