/*
 * Pairs a source string with a destination string in two public, mutable fields, set by the
 * two-argument constructor or assigned later.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;

    public class FieldMapping
    {
        public string Source;
        public string Destination;

        /// <summary>
        /// Leaves both Source and Destination null until they are assigned.
        /// </summary>
        public FieldMapping()
        {
        }

        public FieldMapping(string source, string destination)
        {
            this.Source = source;
            this.Destination = destination;
        }
    }
}
