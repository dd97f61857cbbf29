// Stand-in for the Microsoft Information Protection SDK protection handler (namespace
// Microsoft.InformationProtection.Protection): the owner holds every right, other users the listed rights.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.InformationProtection.Protection
{
    public interface IProtectionHandler
    {
        bool AccessCheck(string right);
    }

    class ProtectionHandler : IProtectionHandler
    {
        readonly string user;
        readonly string owner;
        readonly HashSet<string> rights;

        public ProtectionHandler(string user, string owner, IEnumerable<string> rights)
        {
            this.user = user;
            this.owner = owner;
            this.rights = new HashSet<string>(rights, StringComparer.OrdinalIgnoreCase);
        }

        public bool AccessCheck(string right) =>
            string.Equals(user, owner, StringComparison.OrdinalIgnoreCase) || rights.Contains(right);
    }
}
