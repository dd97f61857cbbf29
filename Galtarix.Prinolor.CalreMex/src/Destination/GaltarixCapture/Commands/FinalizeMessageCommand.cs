/*
 * Ends a message import in Galtarix Capture, where the message's confirm status decides whether
 * the created folders and documents are released or rolled back. The command keeps the importer,
 * message and destination settings passed to its constructor and acts on them only when Execute
 * runs.
 */
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    class FinalizeMessageCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        private Message _message;
        private ImportConnector.Config.DestinationConfig _config;
        private GaltarixCaptureImportWrapper _importer;
        private Attachment2DocAssignments _att2Doc;
        private bool _usePageImportOptimization;

        private ILogger _logger = LogRegistry.GetLoggerInstance();

        public FinalizeMessageCommand(GaltarixCaptureImportWrapper importer, Message message, Config.DestinationConfig config, Attachment2DocAssignments att2Doc, bool usePageImportOptimization)
        {
            _message = message;
            _config = config;
            _importer = importer;
            _att2Doc = att2Doc;
            _usePageImportOptimization = usePageImportOptimization;
        }

        public bool Execute()
        {
            _logger.LogInfo(GetType(), "Finalizing message import ...");
            _logger.LogInfo(GetType(), "Message status ", _message.ConfirmStatus.ToString());

            // Failed, Canceled and FaultMessageRejected are the only statuses that roll back; any
            // other status releases the import.
            if ((_message.ConfirmStatus != eMessageStatus.Failed) &&
                (_message.ConfirmStatus != eMessageStatus.Canceled) &&
                (_message.ConfirmStatus != eMessageStatus.FaultMessageRejected))
            {
                // With page import optimization on, the message status is left unchanged here and
                // only the release runs.
                if (!_usePageImportOptimization)
                {
                    // TerminateMessages chooses between marking the message confirmed and passing
                    // it on to the next node, both with the same text.
                    if (_config.TerminateMessages)
                    {
                        _message.SetConfirmed("Message imported into Galtarix Capture.");
                    }
                    else
                    {
                        _message.SetNextNode("Message imported into Galtarix Capture.");
                    }
                }

                _importer.ReleaseFoldersAndDocuments();
            }
            else
            {
                _logger.LogInfo(GetType(), "Rolling back created documents and folders");
                _importer.Rollback();
            }

            // Returns true after either the release or the rollback.
            return true;
        }
    }
}
