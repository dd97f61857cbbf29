/*
 * Contract for a message source: it is set up with InitializeProvider and torn down with
 * FinalizeProvider. It yields message headers one at a time, and RetreiveMessage loads a message
 * for a given processor. Messages are confirmed singly, as a list or as a whole queue.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Galtarix.PRINOLOR.ImportConnector.Config;
using Galtarix.PRINOLOR.ImportConnector.Destination;
using Galtarix.PRINOLOR.ImportConnector.Messages;

namespace Galtarix.PRINOLOR.ImportConnector.MessageSource
{
    internal interface IMessageProvider
    {
        void InitializeProvider();
        void FinalizeProvider();
        Message GetNextMessageHeader();
        void RetreiveMessage(Message message, IMessageProcessor processor);
        void ConfirmMessage(Message message);
        void ConfirmMessages(IMessageQueue queue);
        void ConfirmMessages(List<Message> messages);
        bool TestConnection(out string connectMessage);
        bool IsLicenseOk();
        /// <summary>
        /// Both overloads return response messages through an out list; this one builds them from
        /// XML documents and the next from MsgSubdivision parts.
        /// </summary>
        void OnConfirmMessageEx(Message msg, List<System.Xml.XmlDocument> XmlDocuments, out List<Message> response);
        void OnConfirmMessageEx(Message msg, List<MsgSubdivision> importparts, out List<Message> response);
        string GetLastSystemError();
    }
}
