// Stand-in for the administration business service (users): working replacement. Looks users up in the store and hands out copies.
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

        // The session user's entry; a user missing from the store is described by the credentials.
        public UserInfo GetCurrentUserInfo(DBSession session)
        {
            User user = GetUserByUserName(session, session.Credentials.UserName);
            return user != null
                ? user.ToUserInfo()
                : new UserInfo(0, session.Credentials.UserName, session.Credentials.FullName, null);
        }
    }
}
