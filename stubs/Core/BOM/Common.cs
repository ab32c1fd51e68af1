// Stand-in for the attachment, inventory and software licence business objects: working replacement.
using System;
using System.ComponentModel;

namespace BrariVan.Core.BOM.Common
{
    public enum BaseAttachmentType
    {
        PurchaseOrder,
        Asset
    }

    // A file attached to an entity: its name and content.
    public class AttachmentInfo
    {
        public AttachmentInfo()
        {
        }

        public AttachmentInfo(string fileName, byte[] content)
        {
            FileName = fileName;
            Content = content ?? new byte[0];
            AddedDate = DateTime.Now;
        }

        public string FileName { get; set; }

        public byte[] Content { get; set; }

        public DateTime AddedDate { get; set; }

        public AttachmentInfo Clone()
        {
            return new AttachmentInfo
            {
                FileName = FileName,
                Content = Content == null ? null : (byte[])Content.Clone(),
                AddedDate = AddedDate
            };
        }
    }

    public class AttachmentInfoCollection : BindingList<AttachmentInfo>
    {
    }
}

namespace BrariVan.Core.BOM.Inventory
{
    // Designer type of the attachments panel's binding source.
    public class Asset : BomObject
    {
        private int _id;
        private string _name;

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
    }

    // A catalogue item that can be ordered; SoftwareTitle is set for software products.
    public class MasterItem : BomObject
    {
        private int _id;
        private string _partNumber;
        private string _name;
        private decimal _price;
        private string _softwareTitle;

        public int Id
        {
            get { return _id; }
            set { SetField(ref _id, value); }
        }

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

        public decimal Price
        {
            get { return _price; }
            set { SetField(ref _price, value); }
        }

        public string SoftwareTitle
        {
            get { return _softwareTitle; }
            set { SetField(ref _softwareTitle, value); }
        }

        public bool HasSoftwareTitle
        {
            get { return !string.IsNullOrEmpty(SoftwareTitle); }
        }

        public MasterItem Clone()
        {
            return new MasterItem { Id = Id, PartNumber = PartNumber, Name = Name, Price = Price, SoftwareTitle = SoftwareTitle };
        }
    }
}

namespace BrariVan.Core.BOM.SoftwareLicensing
{
    // A licence for a software title, created when the ordered units are received.
    public class SoftwareLicense
    {
        public int Id { get; set; }

        public string SoftwareTitle { get; set; }

        public int Seats { get; set; }

        public int PurchaseOrderId { get; set; }

        public string PurchaseOrderNumber { get; set; }

        public int LineItemId { get; set; }

        public bool IsBundle { get; set; }

        public DateTime CreatedDate { get; set; }

        public SoftwareLicense Clone()
        {
            return (SoftwareLicense)MemberwiseClone();
        }
    }

    public class SoftwareLicenseCollection : BindingList<SoftwareLicense>
    {
    }
}
