// Stand-in for the administration business service (users and vendors): working replacement. Looks users and vendors up in the store and hands out copies.
using System;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Business.Administration
{
    public class AdministrationService
    {
        public User GetUserByUserName(DBSession session, string userName)
        {
            User user = session.Store.Users.FirstOrDefault(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase));
            return user == null ? null : user.Clone();
        }

        public User GetUserByFullName(DBSession session, string fullName)
        {
            User user = session.Store.Users.FirstOrDefault(u => string.Equals(u.FullName, fullName, StringComparison.OrdinalIgnoreCase));
            return user == null ? null : user.Clone();
        }

        // The session user's entry; a user missing from the store is described by the credentials.
        public UserInfo GetCurrentUserInfo(DBSession session)
        {
            User user = GetUserByUserName(session, session.Credentials.UserName);
            return user != null
                ? user.ToUserInfo()
                : new UserInfo(0, session.Credentials.UserName, session.Credentials.FullName, null);
        }

        public Vendor GetVendor(DBSession session, int id)
        {
            Vendor vendor = session.Store.Vendors.FirstOrDefault(v => v.Id == id);
            return vendor == null ? null : vendor.Clone();
        }

        public VendorCollection FindVendorsByName(DBSession session, string name)
        {
            VendorCollection result = new VendorCollection();
            result.AddRange(session.Store.Vendors
                .Where(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase))
                .Select(v => v.Clone()));
            return result;
        }

        public VendorInfoCollection GetVendorInfos(DBSession session)
        {
            return new VendorInfoCollection(session.Store.Vendors.Select(v => v.ToVendorInfo()));
        }
    }
}
