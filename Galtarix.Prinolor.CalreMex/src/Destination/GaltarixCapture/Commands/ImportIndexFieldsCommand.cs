/*
 * Copies a message's mapped index field values into the fields of the document that the import
 * wrapper currently holds, as one command step. The wrapper, config and message are supplied at
 * construction and read only when Execute runs.
 */
using Galtarix.AscentCaptureModule;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    partial class ImportIndexFieldsCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(ImportIndexFieldsCommand));
        private Message _msg;
        private DestinationConfig _config;
        private GaltarixCaptureImportWrapper _importer;

        public ImportIndexFieldsCommand(GaltarixCaptureImportWrapper importer, DestinationConfig config, Message msg)
        {
            _msg = msg;
            _config = config;
            _importer = importer;
        }

        public bool Execute()
        {
            // Stays true when document creation is off or no form type applies, so skipping the
            // import counts as success.
            bool retVal = true;
            if (_config.DoCreateDocument())
            {
                // && binds tighter than ||, so an assigned form type alone is enough; otherwise
                // the current document and its FormType must both be non-null.
                if (_config.DoAssignFormType() || null != _importer.GetDocument() && null != _importer.GetDocument().FormType)
                {                  
                    retVal = ImportIndexFields(_msg, _msg.MappedIndexFields, _importer.GetDocumentFields());
                    if (!retVal)
                    {
                        OnMessageError(_msg, _msg.ErrorStringId);
                        _logger.Error("Cannot set index field values.");
                    }
                }
            }
            return retVal;
        }
    }
}
