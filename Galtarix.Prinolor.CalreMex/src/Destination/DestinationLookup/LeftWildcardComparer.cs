/*
 * Matches a lookup value by suffix: a value matches when it ends with the stored text, compared
 * case-insensitively under invariant culture.
 */
using System;
using System.Linq;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup
{
    /// <summary>
    /// Compares from right like "*.com".
    /// </summary>
    internal class LeftWildcardComparer : IParamComparer
    {
        private string _comparer;

        public LeftWildcardComparer(string comparer)
        {
            _comparer = comparer;
        }

        public bool Match(string compared)
        {
            // For example, with ".com" stored, "Mail.COM" matches but "com.net" does not.
            return compared.EndsWith(_comparer, StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
