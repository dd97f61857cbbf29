/*
 * Fills the current batch's fields from the message's mapped batch fields, using the field list
 * read from the import wrapper. On failure the message is rejected with the text for the error id
 * stored on the message, and Execute returns false.
 */
using Galtarix.PRINOLOR.ImportConnector.Messages;
using Galtarix.PRINOLOR.ImportConnector.Config;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    partial class ImportBatchFieldsCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        /// <summary>
        /// Log entries from this class are written under the ImportIndexFieldsCommand logger name.
        /// </summary>
        ILog _logger = log4net.LogManager.GetLogger(typeof(Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands.ImportIndexFieldsCommand));
  
	    private Galtarix.PRINOLOR.ImportConnector.Messages.Message _msg;
    	private Galtarix.PRINOLOR.ImportConnector.Config.DestinationConfig _config;
        private GaltarixCaptureImportWrapper _importer;

        public ImportBatchFieldsCommand(GaltarixCaptureImportWrapper importer, Galtarix.PRINOLOR.ImportConnector.Config.DestinationConfig config, Galtarix.PRINOLOR.ImportConnector.Messages.Message msg)
        {
	        _msg = msg;
	        _config = config;
            _importer = importer;
        }

        public bool Execute()
        {
            bool ret = ImportBatchFields(_msg, _msg.MappedBatchFields, _importer.GetBatchFields());

            if (ret == false)
            {
                // Sets _lastError to the message's ErrorStringId and rejects the message with
                // ResolveErrorCode's text for that id.
                OnMessageError(_msg, _msg.ErrorStringId);
                _logger.Error("Cannot set batch field values.");
            }
            return ret;
        }
	}
}
