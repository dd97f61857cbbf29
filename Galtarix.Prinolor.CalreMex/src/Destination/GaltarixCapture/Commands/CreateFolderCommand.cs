/*
 * Creates a folder of a given folder class for a message when asked to, and turns a failed
 * creation into either a message error or a delay. Execute asks the importer to create the folder
 * and then writes custom storage strings onto the folder that the importer's GetFolder returns.
 * Whether a failure is final depends on whether the class equals the destination's configured
 * folder class.
 */
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Scripting;
using Galtarix.PRINOLOR.ImportConnector.Messages;


namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class CreateFolderCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        // CTor params
        private GaltarixCaptureImportWrapper _importer;
        private DestinationConfig _config;
        private Message _message;
        /// <summary>
        /// Null when built through the first constructor, and Execute does not read it.
        /// </summary>
        private Attachment2DocAssignments _att2Doc;
        private bool _move2Folder;
        private bool _createFolder;
        private string _folderClassName;
        private ILog _logger = LogManager.GetLogger(typeof(CreateFolderCommand));

        // Constructor

        public CreateFolderCommand(GaltarixCaptureImportWrapper importer, DestinationConfig config, string folderClassName, bool createFolder, bool move2Folder, Message message)
        {
            _importer = importer;
            _config = config;
            _folderClassName = folderClassName;
            _message = message;
            _move2Folder = move2Folder;
            _createFolder = createFolder;
            _att2Doc = null;
        }
           
        public CreateFolderCommand(GaltarixCaptureImportWrapper importer, DestinationConfig config, string folderClassName, bool createFolder, bool move2Folder, Message message, Attachment2DocAssignments att2Doc)
        {
            _importer = importer;
            _config = config;
            _folderClassName = folderClassName;
            _message = message;
            _move2Folder = move2Folder;
            _createFolder = createFolder;
            _att2Doc = att2Doc;
        }

        public bool Execute()
        {
            // Starts true, so when _createFolder is false nothing is created and Execute reports
            // success.
            bool blResult = true;

			if (_createFolder)
			{
				_logger.Info(string.Format("Creating folder for class {0}", _folderClassName));
				
				// CreateFolder
				blResult = _importer.CreateFolder(_folderClassName, _move2Folder);
                
                // Reads the folder from the importer after CreateFolder, so the custom storage
                // strings go onto whatever folder that call left in the importer.
                WriteCustomStorageStrings(_importer.GetFolder(), CSS_TARGET.Folder, _importer, _message);
			}
			

            // Throw message error only for folder class, for xml mapping or template classes pass a delay error so that
            // the message pool can check for error and delay
            if (!blResult)
            {
                    
                    // Compares with ==, so the match is exact and case-sensitive. Any class that
                    // differs from DestinationConfig.FolderClass takes the delay branch instead of
                    // the message error, such as one coming from an XML mapping.
                    if(_folderClassName == _config.FolderClass)
                    {
                        OnMessageError(_message, GLOBAL_ERROR_CANNOT_CREATE_FODLER);
                        _logger.Error("Cannot create folder for Folder class ");
                    }
                    else
                    {
                        OnMessageDelayError(_message, MESSAGE_ERROR_CANNOT_CREATE_FOLDER);
                        _logger.Error("Folderclass "+ _folderClassName+ " for XmlAutoImport or generic Xml mapping doesn't exist. Delay the message.");
                    }       
                  
            }

            return blResult;
        }
    }
}
