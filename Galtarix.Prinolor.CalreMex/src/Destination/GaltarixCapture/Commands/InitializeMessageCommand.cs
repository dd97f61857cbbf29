/*
 * Decides whether a message may still be imported. Execute returns false when the message's
 * confirm status is Canceled or SuccessfulImportProcessMessageFailed, and true for any other
 * status.
 */
using log4net;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.GaltarixCapture.Commands
{
    /// <summary>
    /// Checks whether the message may still be imported.
    /// </summary>
    internal class InitializeMessageCommand : GaltarixCaptureCommandBase, IGaltarixCaptureCommand
    {
        private Message _message;

        public InitializeMessageCommand(Message message)
        {
            _message = message;
        }

        #region IGaltarixCaptureCommand Members

        public bool Execute()
        {
            // Only these two statuses stop the import; every other eMessageStatus value makes
            // Execute return true.
            return !(_message.ConfirmStatus == eMessageStatus.Canceled || _message.ConfirmStatus == eMessageStatus.SuccessfulImportProcessMessageFailed);
        } 

        #endregion
    }
}
