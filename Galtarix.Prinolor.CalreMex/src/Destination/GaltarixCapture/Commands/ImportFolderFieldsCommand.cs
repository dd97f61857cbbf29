/*
 * Writes a message's mapped folder fields into the capture importer's folder fields. It only does
 * this when the config asks for folder creation or the importer already holds a folder. On failure
 * it raises the message's error string through the base class and logs it. The constructor only
 * stores its arguments, so Execute reads their state when it runs.
 */
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Config;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    internal class ImportFolderFieldsCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        private Message _msg;
        private DestinationConfig _config;
        private GaltarixCaptureImportWrapper _importer;
        private ILog _logger = LogManager.GetLogger(typeof(ImportFolderFieldsCommand));

        /// <summary>
        /// Constructor for the "Import Folder Fields" command.
        /// </summary>
        public ImportFolderFieldsCommand(GaltarixCaptureImportWrapper importer,
                                          DestinationConfig config,
                                          Message msg)
        {
            _msg = msg;
            _config = config;
            _importer = importer;
       }

        public bool Execute()
        {
            // Starts as true, so skipping the import because no folder applies counts as success.
            bool result = true;

            // Only import folder fields, if a folder has been created or retrieved.
            if ((_config.DoCreateFolder()) || (_importer.GetFolder() != null))
            {
                // The return value of ImportIndexFields decides whether the command succeeds.
                result = ImportIndexFields(_msg, _msg.MappedFolderFields, _importer.GetFolderFields());
                if (!result)
                {
                    OnMessageError(_msg, _msg.ErrorStringId);
                    _logger.Error("Cannot set index field values.");
                }
            }

            return result;
        }
    }
}
