// Stand-in for the product licence types: plain stand-in. The host's licence check refuses every item; these only name the items.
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
    }

    // The licence the host would hand out; the host stand-in never has one.
    public class License
    {
    }
}
