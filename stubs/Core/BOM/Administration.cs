// Stand-in for the administration business objects (users, vendors and their list entries): working replacement.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Administration
{
    public class User : BomObject
    {
        private int _id;
        private string _userName;
        private string _fullName;

        public User()
        {
            Email = new EmailContact();
            Own(Email);
        }

        public int Id
        {
            get { return _id; }
            set { SetField(ref _id, value); }
        }

        public string UserName
        {
            get { return _userName; }
            set { SetField(ref _userName, value); }
        }

        public string FullName
        {
            get { return _fullName; }
            set { SetField(ref _fullName, value); }
        }

        public EmailContact Email { get; private set; }

        public UserInfo ToUserInfo()
        {
            return new UserInfo(Id, UserName, FullName, Email.Address);
        }

        public User Clone()
        {
            User clone = new User { Id = Id, UserName = UserName, FullName = FullName };
            clone.Email.Address = Email.Address;
            return clone;
        }
    }

    // A user as other objects refer to it (requestor of an order). Equal when Id and user name match.
    public class UserInfo
    {
        public UserInfo(int id, string userName, string fullName, string email)
        {
            Id = id;
            UserName = userName;
            FullName = fullName;
            Email = email;
        }

        public int Id { get; set; }

        public string UserName { get; set; }

        public string FullName { get; set; }

        public string Email { get; set; }

        public int UserID
        {
            get { return Id; }
        }

        public string NameAndId
        {
            get { return string.Format("{0} ({1})", FullName, Id); }
        }

        public UserInfo Clone()
        {
            return (UserInfo)MemberwiseClone();
        }

        public override bool Equals(object obj)
        {
            UserInfo other = obj as UserInfo;
            return other != null && other.Id == Id && string.Equals(other.UserName, UserName, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return Id;
        }

        public override string ToString()
        {
            return NameAndId;
        }
    }

    public class Vendor : BomObject
    {
        private int _id;
        private string _name;
        private string _terms;

        public Vendor()
        {
            ContactInfo = new ContactInfo();
            Own(ContactInfo);
        }

        public int Id
        {
            get { return _id; }
            set { SetField(ref _id, value); }
        }

        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        // Payment terms, e.g. "Net 30".
        public string Terms
        {
            get { return _terms; }
            set { SetField(ref _terms, value); }
        }

        public ContactInfo ContactInfo { get; private set; }

        public VendorInfo ToVendorInfo()
        {
            return new VendorInfo(Id, Name);
        }

        public Vendor Clone()
        {
            Vendor clone = new Vendor { Id = Id, Name = Name, Terms = Terms };
            clone.ContactInfo.CopyFrom(ContactInfo);
            return clone;
        }
    }

    // A vendor as a list entry or an order's reference. Equal when the Ids match.
    public class VendorInfo
    {
        public VendorInfo()
        {
        }

        public VendorInfo(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public VendorInfo Clone()
        {
            return new VendorInfo(Id, Name);
        }

        public override bool Equals(object obj)
        {
            VendorInfo other = obj as VendorInfo;
            return other != null && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return Id;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class VendorCollection : List<Vendor>
    {
    }

    // Vendor entries for a combo box; sortable by any property (e.g. "Name").
    public class VendorInfoCollection : BindingList<VendorInfo>
    {
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;

        public VendorInfoCollection()
        {
        }

        public bool SupportsSorting
        {
            get { return SupportsSortingCore; }
        }

        public void ApplySort(string propertyName, ListSortDirection direction)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(VendorInfo))[propertyName];
            if (property == null)
            {
                throw new ArgumentException("VendorInfo has no property " + propertyName + ".", "propertyName");
            }
            ((IBindingList)this).ApplySort(property, direction);
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return _sortProperty != null; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            List<VendorInfo> items = new List<VendorInfo>(Items);
            Comparer comparer = Comparer.DefaultInvariant;
            // A stable sort, so entries with equal keys keep their order.
            List<KeyValuePair<int, VendorInfo>> indexed = new List<KeyValuePair<int, VendorInfo>>();
            for (int i = 0; i < items.Count; i++)
            {
                indexed.Add(new KeyValuePair<int, VendorInfo>(i, items[i]));
            }
            indexed.Sort((a, b) =>
            {
                int result = comparer.Compare(property.GetValue(a.Value), property.GetValue(b.Value));
                if (direction == ListSortDirection.Descending)
                {
                    result = -result;
                }
                return result != 0 ? result : a.Key.CompareTo(b.Key);
            });
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                ClearItems();
                foreach (KeyValuePair<int, VendorInfo> pair in indexed)
                {
                    Add(pair.Value);
                }
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            _sortProperty = property;
            _sortDirection = direction;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _sortProperty = null;
        }
    }
}
