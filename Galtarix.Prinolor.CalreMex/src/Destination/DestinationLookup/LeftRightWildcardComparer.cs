/*
 * Reports a match when the given text contains the configured text anywhere, ignoring letter case;
 * a null or empty configured text matches every input.
 */
using System;
using System.Linq;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup
{
	class LeftRightWildcardComparer : IParamComparer
	{
		string _comparer = null;

		public LeftRightWildcardComparer(string comparer)
		{
			_comparer = comparer;
		}

		public bool Match(string compared)
		{
			if (string.IsNullOrEmpty(_comparer) == true) return true;
			return compared.ToLower().Contains(_comparer.ToLower());
		}
	}
}
