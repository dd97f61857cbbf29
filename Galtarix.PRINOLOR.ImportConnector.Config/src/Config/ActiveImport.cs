/*
 * Configuration entry for an import source, tagged by its connector type.
 */
using System.Net.Mail;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class ActiveImport : BaseInput
    {
        public eActiveImportType Connector;
    }
}
