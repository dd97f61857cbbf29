namespace Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup
{
    /// <summary>
    /// Represents the simple equals comparer for two string objects
    ///uses string.Equals and ignores the case
    /// </summary>
    class EqualsComparer : IParamComparer
    {
        private string _comparer = null;

        public EqualsComparer(string comparer)
        {
            _comparer = comparer;
        }

        public bool Match(string compared)
        {
            // Throws if compared is null. The match ignores case and culture, so "ABC" matches
            // "abc".
            return compared.Equals(_comparer, System.StringComparison.InvariantCultureIgnoreCase);
        }
    }    
}
