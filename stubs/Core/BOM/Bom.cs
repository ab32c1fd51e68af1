// Stand-in for the core business objects shared by every entity (change notification, id lists, contacts, user-defined fields): working replacement.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrariVan.Core.BOM
{
    // Base of the business objects: PropertyChanged on every settable property, and Modified (also
    // raised for changes in owned sub-objects) so an owner can tell that it was edited.
    public abstract class BomObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        internal event EventHandler Modified;

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
            OnModified();
        }

        protected void OnModified()
        {
            EventHandler modified = Modified;
            if (modified != null)
            {
                modified(this, EventArgs.Empty);
            }
        }

        // Owners forward the Modified event of the objects they own.
        protected void Own(BomObject child)
        {
            child.Modified += (sender, e) => OnModified();
        }
    }

    public class IdCollection : List<int>
    {
        public IdCollection()
        {
        }
    }

    // One user-defined field slot; controls bind to Value.
    public class MappedFieldHelper : BomObject
    {
        private object _value;

        public object Value
        {
            get { return _value; }
            set { SetField(ref _value, value); }
        }
    }

    public enum UserDefinedFieldType
    {
        Text,
        Date,
        Integer,
        Double
    }

    // Four slots for each field type.
    public class UserDefinedFieldsDictionary : Dictionary<UserDefinedFieldType, IList<object>>
    {
        public const int SlotsPerType = 4;

        public UserDefinedFieldsDictionary()
        {
            foreach (UserDefinedFieldType type in Enum.GetValues(typeof(UserDefinedFieldType)))
            {
                List<object> slots = new List<object>();
                for (int i = 0; i < SlotsPerType; i++)
                {
                    slots.Add(new MappedFieldHelper());
                }
                Add(type, slots);
            }
        }

        internal IEnumerable<MappedFieldHelper> Slots
        {
            get
            {
                foreach (IList<object> slots in Values)
                {
                    foreach (object slot in slots)
                    {
                        yield return (MappedFieldHelper)slot;
                    }
                }
            }
        }

        internal void CopyFrom(UserDefinedFieldsDictionary other)
        {
            foreach (KeyValuePair<UserDefinedFieldType, IList<object>> pair in other)
            {
                for (int i = 0; i < pair.Value.Count && i < this[pair.Key].Count; i++)
                {
                    ((MappedFieldHelper)this[pair.Key][i]).Value = ((MappedFieldHelper)pair.Value[i]).Value;
                }
            }
        }
    }

    public class AddressContact : BomObject
    {
        private string _line1;
        private string _line2;
        private string _line3;

        public string Line1
        {
            get { return _line1; }
            set { SetField(ref _line1, value); }
        }

        public string Line2
        {
            get { return _line2; }
            set { SetField(ref _line2, value); }
        }

        public string Line3
        {
            get { return _line3; }
            set { SetField(ref _line3, value); }
        }

        public void CopyFrom(AddressContact other)
        {
            Line1 = other.Line1;
            Line2 = other.Line2;
            Line3 = other.Line3;
        }
    }

    public class PhoneContact : BomObject
    {
        private string _number;

        public string Number
        {
            get { return _number; }
            set { SetField(ref _number, value); }
        }
    }

    public class FaxContact : BomObject
    {
        private string _number;

        public string Number
        {
            get { return _number; }
            set { SetField(ref _number, value); }
        }
    }

    public class EmailContact : BomObject
    {
        private string _address;

        public string Address
        {
            get { return _address; }
            set { SetField(ref _address, value); }
        }
    }

    // Contact details of a vendor.
    public class ContactInfo : BomObject
    {
        private string _contactName;

        public ContactInfo()
        {
            Address = new AddressContact();
            Phone = new PhoneContact();
            Fax = new FaxContact();
            Email = new EmailContact();
            Own(Address);
            Own(Phone);
            Own(Fax);
            Own(Email);
        }

        public string ContactName
        {
            get { return _contactName; }
            set { SetField(ref _contactName, value); }
        }

        public AddressContact Address { get; private set; }

        public PhoneContact Phone { get; private set; }

        public FaxContact Fax { get; private set; }

        public EmailContact Email { get; private set; }

        public void CopyFrom(ContactInfo other)
        {
            ContactName = other.ContactName;
            Address.CopyFrom(other.Address);
            Phone.Number = other.Phone.Number;
            Fax.Number = other.Fax.Number;
            Email.Address = other.Email.Address;
        }
    }
}
