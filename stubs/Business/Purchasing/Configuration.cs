// Stand-in for the purchasing configurations (numbering, bill-to/ship-to addresses, sales tax): working replacement. Each is read from the store's settings when fetched and written back by SaveChanges.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Purchasing
{
    // Hands out fresh configuration objects, so a cancelled edit leaves the stored values alone.
    public class PurchasingConfigurationManager
    {
        public PurchaseOrderNumberingConfiguration PurchaseOrderNumberingConfiguration
        {
            get { return new PurchaseOrderNumberingConfiguration(); }
        }

        public PurchasingBillToShipToAddressesConfiguration PurchasingBillToShipToAddressesConfiguration
        {
            get { return new PurchasingBillToShipToAddressesConfiguration(); }
        }

        public PurchasingSalesTaxConfiguration PurchasingSalesTaxConfiguration
        {
            get { return new PurchasingSalesTaxConfiguration(); }
        }
    }

    public abstract class PurchasingConfiguration : INotifyPropertyChanged
    {
        protected PurchasingConfiguration(DataStore store)
        {
            Store = store;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected DataStore Store { get; private set; }

        public void SaveChanges()
        {
            Write();
            Store.NotifyChanged("Settings");
        }

        protected abstract void Write();

        protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!Equals(field, value))
            {
                field = value;
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        internal static bool ReadBool(DataStore store, string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(store.GetSetting(key, null), out value) ? value : defaultValue;
        }

        internal static int ReadInt(DataStore store, string key, int defaultValue)
        {
            int value;
            return int.TryParse(store.GetSetting(key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        internal static decimal ReadDecimal(DataStore store, string key, decimal defaultValue)
        {
            decimal value;
            return decimal.TryParse(store.GetSetting(key, null), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }
    }

    public class PurchaseOrderNumberingConfiguration : PurchasingConfiguration
    {
        internal const string AutoIncrementKey = "Purchasing.AutoIncrementPurchaseOrders";
        internal const string NextNumberKey = "Purchasing.NextPurchaseOrderNumber";
        internal const string FormatKey = "Purchasing.PurchaseOrderNumberFormat";

        private bool _autoIncrementPurchaseOrders;
        private int _nextPurchaseOrderNumber;
        private string _purchaseOrderNumberFormat;

        public PurchaseOrderNumberingConfiguration()
            : this(DataStore.Current)
        {
        }

        public PurchaseOrderNumberingConfiguration(DataStore store)
            : base(store)
        {
            _autoIncrementPurchaseOrders = ReadBool(store, AutoIncrementKey, true);
            _nextPurchaseOrderNumber = ReadInt(store, NextNumberKey, 1001);
            _purchaseOrderNumberFormat = store.GetSetting(FormatKey, "{0}");
        }

        public bool AutoIncrementPurchaseOrders
        {
            get { return _autoIncrementPurchaseOrders; }
            set { Set(ref _autoIncrementPurchaseOrders, value); }
        }

        public int NextPurchaseOrderNumber
        {
            get { return _nextPurchaseOrderNumber; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "The next number cannot be negative.");
                }
                Set(ref _nextPurchaseOrderNumber, value);
            }
        }

        // Composite format of a number, e.g. "{0}" or "PO-{0:00000}".
        public string PurchaseOrderNumberFormat
        {
            get { return _purchaseOrderNumberFormat; }
            set
            {
                string.Format(CultureInfo.InvariantCulture, value ?? string.Empty, 1);
                Set(ref _purchaseOrderNumberFormat, string.IsNullOrEmpty(value) ? "{0}" : value);
            }
        }

        protected override void Write()
        {
            Store.Settings[AutoIncrementKey] = AutoIncrementPurchaseOrders.ToString();
            Store.Settings[NextNumberKey] = NextPurchaseOrderNumber.ToString(CultureInfo.InvariantCulture);
            Store.Settings[FormatKey] = PurchaseOrderNumberFormat;
        }

        // Takes the next number no stored order uses and advances the counter past it.
        internal static string TakeNextNumber(DataStore store)
        {
            PurchaseOrderNumberingConfiguration configuration = new PurchaseOrderNumberingConfiguration(store);
            int next = configuration.NextPurchaseOrderNumber;
            string number;
            while (true)
            {
                number = string.Format(CultureInfo.InvariantCulture, configuration.PurchaseOrderNumberFormat, next);
                string candidate = number;
                if (!store.PurchaseOrders.Any(order => string.Equals(order.Number, candidate, StringComparison.OrdinalIgnoreCase)))
                {
                    break;
                }
                next++;
            }
            store.Settings[NextNumberKey] = (next + 1).ToString(CultureInfo.InvariantCulture);
            return number;
        }
    }

    public class PurchasingBillToShipToAddressesConfiguration : PurchasingConfiguration
    {
        internal const string ShipToKey = "Purchasing.ShipToAddress";
        internal const string BillToKey = "Purchasing.BillToAddress";

        private readonly string[] _shipTo = new string[4];
        private readonly string[] _billTo = new string[4];

        public PurchasingBillToShipToAddressesConfiguration()
            : this(DataStore.Current)
        {
        }

        public PurchasingBillToShipToAddressesConfiguration(DataStore store)
            : base(store)
        {
            for (int i = 0; i < 4; i++)
            {
                _shipTo[i] = store.GetSetting(ShipToKey + (i + 1), string.Empty);
                _billTo[i] = store.GetSetting(BillToKey + (i + 1), string.Empty);
            }
        }

        public string ShipToAddress1 { get { return _shipTo[0]; } set { Set(ref _shipTo[0], value); } }

        public string ShipToAddress2 { get { return _shipTo[1]; } set { Set(ref _shipTo[1], value); } }

        public string ShipToAddress3 { get { return _shipTo[2]; } set { Set(ref _shipTo[2], value); } }

        public string ShipToAddress4 { get { return _shipTo[3]; } set { Set(ref _shipTo[3], value); } }

        public string BillToAddress1 { get { return _billTo[0]; } set { Set(ref _billTo[0], value); } }

        public string BillToAddress2 { get { return _billTo[1]; } set { Set(ref _billTo[1], value); } }

        public string BillToAddress3 { get { return _billTo[2]; } set { Set(ref _billTo[2], value); } }

        public string BillToAddress4 { get { return _billTo[3]; } set { Set(ref _billTo[3], value); } }

        // The non-empty address lines joined by new lines.
        public string ShipToAddress
        {
            get { return Join(_shipTo); }
        }

        public string BillToAddress
        {
            get { return Join(_billTo); }
        }

        protected override void Write()
        {
            for (int i = 0; i < 4; i++)
            {
                Store.Settings[ShipToKey + (i + 1)] = _shipTo[i] ?? string.Empty;
                Store.Settings[BillToKey + (i + 1)] = _billTo[i] ?? string.Empty;
            }
        }

        private static string Join(string[] lines)
        {
            return string.Join(Environment.NewLine, lines.Where(line => !string.IsNullOrWhiteSpace(line)));
        }
    }

    public class PurchasingSalesTaxConfiguration : PurchasingConfiguration
    {
        internal const string TaxRateKey = "Purchasing.POTaxRate";
        internal const string TaxShippingKey = "Purchasing.POTaxShipping";

        private decimal _poTaxRate;
        private bool _poTaxShipping;

        public PurchasingSalesTaxConfiguration()
            : this(DataStore.Current)
        {
        }

        public PurchasingSalesTaxConfiguration(DataStore store)
            : base(store)
        {
            _poTaxRate = ReadDecimal(store, TaxRateKey, 0m);
            _poTaxShipping = ReadBool(store, TaxShippingKey, false);
        }

        // Rate in percent (0 to 100).
        public decimal POTaxRate
        {
            get { return _poTaxRate; }
            set
            {
                if (value < 0m || value > 100m)
                {
                    throw new ArgumentOutOfRangeException("value", "The tax rate must be between 0 and 100 percent.");
                }
                Set(ref _poTaxRate, value);
            }
        }

        // Whether shipping is taxed too.
        public bool POTaxShipping
        {
            get { return _poTaxShipping; }
            set { Set(ref _poTaxShipping, value); }
        }

        protected override void Write()
        {
            Store.Settings[TaxRateKey] = POTaxRate.ToString(CultureInfo.InvariantCulture);
            Store.Settings[TaxShippingKey] = POTaxShipping.ToString();
        }
    }
}
