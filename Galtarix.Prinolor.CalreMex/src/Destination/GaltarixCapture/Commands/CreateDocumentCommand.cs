using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Messages;
using log4net;
using System.Collections;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    /// <summary>
    /// A command which creates a document in an Ascent Capture batch
    /// </summary>
    class CreateDocumentCommand: GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        //private members:
        private GaltarixCaptureImportWrapper _importer;
        private DestinationConfig _config;
        private Message _message;
        private string _docClassName;
        private string _formType;
        private bool _move2Folder;
        private Attachment2DocAssignments _att2Doc;

        private ILog _logger = LogManager.GetLogger(typeof(CreateDocumentCommand));
        /// <summary>
        /// Creates instance of CreateDocumentCommand
        /// </summary>
        /// <param name="importer">Instance of wrapper for galtarix components</param>
        /// <param name="config">Instance of destination configuration</param>
        /// <param name="docClassName">Document class name</param>
        /// <param name="formType">Form type</param>
        /// <param name="message">Message instance</param>
        /// <param name="att2Doc">ArrayList with set-operators which describe the association between attachments and documents</param>
        public CreateDocumentCommand(GaltarixCaptureImportWrapper importer,
                                     DestinationConfig config,
                                     string docClassName,
                                     string formType,
                                     bool move2Folder,
                                     Message message,
                                     Attachment2DocAssignments att2Doc)
        {
            _importer = importer;
            _config = config;
            _message = message;
            _docClassName = docClassName;
            _formType = formType;
            _move2Folder = move2Folder;
            _att2Doc = att2Doc;
        }

        /// <summary>
        /// Creates instance of CreateDocumentCommand 
        /// </summary>
        /// <param name="importer">Instance of wrapper for galtarix components</param>
        /// <param name="config">Instance of destination configuration</param>
        /// <param name="docClassName">Document class name</param>
        /// <param name="formType">Form type</param>
        /// <param name="message">Message instance</param>
        public CreateDocumentCommand(GaltarixCaptureImportWrapper importer,
                             DestinationConfig config,
                             string docClassName,
                             string formType,
                             bool move2Folder,
                             Message message)
        {
            _importer = importer;
            _config = config;
            _message = message;
            _docClassName = docClassName;
            _formType = formType;
            _move2Folder = move2Folder;
            // Without assignments no attachment-to-document mapping is kept.
            _att2Doc = null;
        }

        /// <summary>
        /// Executes this command.
        /// This command creates a document.
        /// </summary>
        /// <returns>True, if successful, false otherwise</returns>
        public bool Execute()
        {            
            // Starts true so the command still succeeds when no document is to be created.
            bool value = true;

            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Document Class={0}", _docClassName);
            LogRegistry.GetLoggerInstance().LogInfo(this.GetType(), "Form Type={0}", _formType);
            
            //create a document only if [Create Document] option is enabled or xmlMappingMode is XmlAutoImport or Generic mapping with StoreToDocument
            if (_config.DoCreateDocument() || _config.XmlMappingMode == eXmlMappingMode.XmlAutoImport || _config.XmlMappingMode == eXmlMappingMode.XmlMapping)
            {
                // "$Undefined$", null and empty form types are all passed on as an empty string.
                string formTypeParam = (_formType == "$Undefined$" || string.IsNullOrEmpty(_formType) ? "":_formType); 
                value = _importer.CreateDocument(formTypeParam, _move2Folder);
                // Written after CreateDocument so the storage string lands on the newly created
                // document.
                _importer.WriteDocumentStorageString("ED_CSS_DocPerAttachment", _config.CreateDocPerAttachment.ToString());
                
                // Custom storage strings target the document just created, not the batch or
                // folder.
                WriteCustomStorageStrings(_importer.GetDocument(), GaltarixCaptureCommandBase.CSS_TARGET.Document , _importer, _message);
            }

            // On failure the message is either failed or delayed, depending on which form type
            // could not be used.
            if (!value) {
                // Failing on the configured form type is a hard error (code 4). Any other form
                // type, as used by XML auto import or XML mapping, may not exist yet, so the
                // message is delayed (code 126) so it can be tried later.
                if (_config.FormType == _formType)
                {
                    base.OnMessageError(_message, GLOBAL_ERROR_CANNOT_CREATE_DOCUMENT);
                    _logger.Error("Cannot create document for Form Type " + _formType);

                }
                else
                {
                    base.OnMessageDelayError(_message, MESSAGE_ERROR_CANNOT_CREATE_DOCUMENT);
                    _logger.Error("FormType " + _formType + " for XmlAutoImport or generic Xml mapping doesn't exist. Delay the message(s)");
                }
            }
            
            return value;
        }
    }
}
