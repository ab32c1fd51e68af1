// Stand-in for the product licence types: plain stand-in. The host's licence check refuses every item; these only name the items.
using System.Collections.Generic;

namespace BrariVan.Core.Licensing
{
    public enum LicenseItemName
    {
        Attachments,
        SoftwareLicenseManagement
    }

    // Constant item names, usable as attribute arguments.
    public static class LicenseItemNameKey
    {
        public const string Attachments = "Attachments";
        public const string SoftwareLicenseManagement = "SoftwareLicenseManagement";
    }

    public class License
    {
        private readonly List<LicenseItemName> _items = new List<LicenseItemName>();

        public IList<LicenseItemName> Items
        {
            get { return _items; }
        }

        public bool IsItemLicensed(LicenseItemName item)
        {
            return _items.Contains(item);
        }
    }
}
