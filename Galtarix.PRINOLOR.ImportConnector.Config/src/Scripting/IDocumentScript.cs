namespace Galtarix.PRINOLOR.ImportConnector.Scripting
{
    using System.Collections.Generic;
    using Galtarix.PRINOLOR.ImportConnector.Messages;

    /// <summary>
    /// Defines the interface for the user custom code before document import
    /// </summary>
    internal interface IDocumentScript
    {
        /// <summary>
        /// The function is called by KIC after all messages have been imported but the document has not been committed
        /// Here the user cann access all envelopes of the message and each field in RL4K
        /// </summary>
        /// <param name="indexFields">document index fields</param>
        /// <param name="batchFields">document batch fields</param>
        /// <param name="messageBody">document content</param>
        /// <param name="attachments">The attachment list for the current document, where attachments[0] is the message body</param>
        void BeforeDocumentImport(IDictionary<string, string> indexFields, IDictionary<string, string> batchFields, List<Attachment> messageBody, List<Attachment> attachments);
    }


    /// <summary>
    /// Public hooks run per message, in the order fetch, then BeforeMessageImport, then
    /// BeforeDocumentImport. Each receives an extension object passed through untouched by this
    /// contract.
    /// </summary>
    public interface IDocumentScript2
    {
        /// <summary>
        /// This function cann be called after message fetch from the remote server.
        /// Here all changes are allowed to the remote attachment list as:
        /// - Merge attachements to one
        /// - Split attachments
        /// - Change attachment types
        /// The attachments parameter is not an empty list for any connector; It is read only for the connectors that have the property Attachments = false ( ex: POP3, IMAP...)
        /// Read only connectors have only one attachment, attachment[0] is the bodyMessage, nothing else can be changed for the current message
        /// </summary>
        void ManageMessageFiles(ReadonlyMessage message, List<Attachment> messageBody, List<Attachment> attachments, object extension);

        /// <summary>
        /// This function is called after the message was imported and custom fields were edited; The message is still in session
        /// In this function all Import Connector properties are still editable for the message like: Subject, Species...
        /// The attachments parameter is not an empty list for any connector; It is read only for the connectors that have the property Attachments = false ( ex: POP3, IMAP...)
        /// Read only connectors have only one attachment, attachment[0] is the bodyMessage, nothing else can be changed for the current message
        /// </summary>
        void BeforeDocumentImport(IDictionary<string, string> indexFields, IDictionary<string, string> folderFields, IDictionary<string, string> batchFields, List<Attachment> messageBody, List<Attachment> attachments, object extension);

        /// <summary>
        /// This function is called after the message was imported, the message is still in session;
        /// Here all Import Connector properties are still editable for the message like: Subject, Body...
        /// The attachments parameter is not an empty list for any connector; It is read only for the connectors that have the property Attachments = false ( ex: POP3, IMAP...)
        /// Read only connectors have only one attachment, attachment[0] is the bodyMessage, nothing else can be changed for the current message
        /// </summary>
        void BeforeMessageImport(IDictionary<string, string> indexFields, IDictionary<string, string> folderFields, IDictionary<string, string> batchFields, List<Attachment> messageBody, List<Attachment> attachments, object extension);
    }
}
