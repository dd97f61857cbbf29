/*
 * Holds a private Base64Passwords list that the constructor starts empty; no member here reads or
 * exposes it.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galtarix.PRINOLOR.ImportConnector.Messages
{
	public class DocumentExtractOptions
	{
        private List<string> Base64Passwords;

        public DocumentExtractOptions()
        {
            Base64Passwords = new List<string>();
        }
	}
}
