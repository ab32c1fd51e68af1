// Stand-in for the core security types (credentials, securable operations): working replacement. A technician's name and rights; administrators hold every right.
using System;
using System.Collections.Generic;

namespace BrariVan.Core.Security
{
    public sealed class Credentials
    {
        private readonly HashSet<string> _rights;

        public Credentials(string userName, string fullName, bool isAdministrator, params string[] rights)
        {
            if (string.IsNullOrEmpty(userName))
            {
                throw new ArgumentException("A user name is required.", "userName");
            }
            UserName = userName;
            FullName = string.IsNullOrEmpty(fullName) ? userName : fullName;
            IsAdministrator = isAdministrator;
            _rights = new HashSet<string>(rights ?? new string[0], StringComparer.OrdinalIgnoreCase);
        }

        public string UserName { get; private set; }

        public string FullName { get; private set; }

        public bool IsAdministrator { get; private set; }

        public bool HasRight(string operationName)
        {
            return IsAdministrator || (operationName != null && _rights.Contains(operationName));
        }

        public override string ToString()
        {
            return UserName;
        }
    }

    public sealed class SecurableOperation
    {
        public SecurableOperation(string name, int metadataId)
        {
            Name = name;
            MetadataId = metadataId;
        }

        public string Name { get; private set; }

        public int MetadataId { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class SecurableOperationCollection : List<SecurableOperation>
    {
    }
}

namespace BrariVan.Core.Security.Authorization
{
    // Holds the namespace the add-in imports; nothing in it is called.
    public static class AuthorizationCheck
    {
    }
}
