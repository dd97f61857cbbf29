namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    using System;
    using System.Collections.Generic;
    using Galtarix.PRINOLOR.ImportConnector.Messages;

    /// <summary>
    /// A sample script
    /// </summary>
    public class SampleScript : IDocumentScript
    {
        /// <summary>
        /// This method will be called by the connector after parsing the recieved message, but before importing it.
        /// The operator can manipulate:
        ///  - the index fields provided at the index level
        ///  - the batch fields provided at the batch level
        ///  - the message body document
        ///  - the attachments
        ///  All of the above are optional. A modified message will be saved to the NOTIFICATIONS folder.
        ///  New documents created at the index/batch level will be imported to AAC with their associated index/batch fields as well.
        ///  All of the above can be changed in the this method.
        ///  If the Exception is thrown, the operator will log this to AuditConnectors and the settings for 'Message was loaded' folder
        ///  for this message will be applied.
        ///  If the attached reader needs to signal that the message should be ignored (e.g. "message fulfils conditions of business
        ///  logic defined by the operator") it should throw a ScriptIgnoreMessageException.
        /// </summary>
        /// <param name="indexFields">All index field names and their values.</param>
        /// <param name="batchFields">All batch field names and their values.</param>
        /// <param name="messageBody">Message body files.</param>
        /// <param name="attachments">Attachment files.</param>
        public void BeforeDocumentImport(
            IDictionary<string, string> indexFields,
            IDictionary<string, string> batchFields,
            List<Attachment> messageBody,
            List<Attachment> attachments)
        {
        }
    }
}
