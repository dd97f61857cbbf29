/*
 * Matches when the compared string begins with the stored prefix, ignoring case under the
 * invariant culture, so the configured value works like a pattern with a trailing wildcard.
 */
using System;
using Galtarix.PRINOLOR.ImportConnector.Config;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup
{
    class RightWildCardComparer : IParamComparer
    {
        private string _comparer;

        public RightWildCardComparer(string comparer)
        {
            _comparer = comparer;
        }

        public bool Match(string compared)
        {
            // An empty _comparer matches any non-null input, and a null compared value throws
            // instead of returning false.
            return compared.StartsWith(_comparer, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
