/*
 * Defines the fixed string keys for the import connector's configuration: seven message-archive
 * field names and four registry value names. Each key is a static read-only property that returns
 * a literal. GetArchiveFields builds a new array of the seven archive names on every call, so a
 * caller can change the returned array without affecting later calls.
 */
using System.Collections.Generic;

namespace Galtarix.PRINOLOR.ImportConnector.Config.Brand
{
    /// <summary>
    /// This type supports the Import Connector infrastructure and 
    /// is not intended to be used directly from your code.
    /// </summary>
    public class BrandProviderCommon
    {
        public static string MESSAGE_ARCHIVE_FIELD_BATCH_ID { get { return "Batch-Id"; } }
        public static string MESSAGE_ARCHIVE_FIELD_BATCH_NAME { get { return "Batchname"; } }
        public static string MESSAGE_ARCHIVE_FIELD_BATCH_CLASS { get { return "Batchclass"; } }
        public static string MESSAGE_ARCHIVE_FIELD_HOST_NAME { get { return "Hostname"; } }
        public static string MESSAGE_ARCHIVE_FIELD_PROCESS_ID { get { return "Process-Id"; } }
        public static string MESSAGE_ARCHIVE_FIELD_SHORT_DATE { get { return "Import-Date-Short"; } }
        public static string MESSAGE_ARCHIVE_FIELD_LONG_DATE { get { return "Import-Date-Long"; } }

        public static string[] GetArchiveFields()
        {
            // The array order follows this initializer: batch id, batch name, batch class, host
            // name, process id, then the short and long import date.
            List<string> archive_Fields = new List<string> { MESSAGE_ARCHIVE_FIELD_BATCH_ID, MESSAGE_ARCHIVE_FIELD_BATCH_NAME, 
                                                              MESSAGE_ARCHIVE_FIELD_BATCH_CLASS,MESSAGE_ARCHIVE_FIELD_HOST_NAME,
                                                              MESSAGE_ARCHIVE_FIELD_PROCESS_ID, MESSAGE_ARCHIVE_FIELD_SHORT_DATE,
                                                              MESSAGE_ARCHIVE_FIELD_LONG_DATE};

            return archive_Fields.ToArray();
        }

        /// <summary>
        /// The registry value names are separate from the archive fields and are not part of the
        /// GetArchiveFields result.
        /// </summary>
        public static string REGISTRY_LAST_ERROR_DESCRIPTION { get { return "LastErrorDescription"; } }
        public static string REGISTRY_LAST_ERROR { get { return "LastError"; } }
        public static string REGISTRY_GALTARIX_PRODUCT_NAME { get { return "GaltarixProductName"; } }
        public static string REGISTRY_GALTARIX_PRODUCT_VERSION { get { return "GaltarixProductVersion"; } }
    }
}
