using System.Collections.Generic;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.Destination
{
    /// <summary>
    /// The messages one import pass has worked on, with their confirm states.
    /// </summary>
    public class ProcessMessageResult
    {
        public List<Message> ProcessedMessages = new List<Message>();

        /// <summary>
        /// True when some message went into the batch: FinalizeMessageCommand set it to be confirmed or
        /// passed on to the next node.
        /// </summary>
        public bool AtleastOneSucceded()
        {
            return ProcessedMessages.Exists(msg => msg.ConfirmStatus == eMessageStatus.DoConfirm ||
                                                   msg.ConfirmStatus == eMessageStatus.DoNextNode);
        }

        /// <summary>
        /// True when some message still has attachments to import: neither rejected nor left without answer,
        /// the same states BuildAttachmentList leaves out.
        /// </summary>
        public bool AtleastOneNotRejected()
        {
            return ProcessedMessages.Exists(msg => msg.ConfirmStatus != eMessageStatus.rejected &&
                                                   msg.ConfirmStatus != eMessageStatus.no_answer);
        }
    }
}
