/*
 * Command that discards the current capture batch through the shared import wrapper; Execute calls
 * DeleteBatch and returns true in every case.
 */
using log4net;


namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class DeleteBatchCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        ILog _logger = log4net.LogManager.GetLogger(typeof(DeleteBatchCommand));

        private GaltarixCaptureImportWrapper _importer;

        public DeleteBatchCommand(GaltarixCaptureImportWrapper importer)
        {
            _importer = importer;
        }

        public bool Execute()
        {
            _importer.DeleteBatch();
            return true;
        }
    }
}
