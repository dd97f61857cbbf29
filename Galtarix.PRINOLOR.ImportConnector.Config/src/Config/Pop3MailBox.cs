/*
 * Mailbox settings for POP3, IMAP or EWS polling, with SSL mode, folder names and whether mail
 * stays on the server.
 */
using Galtarix.PRINOLOR.ImportConnector.Config.albin;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class Pop3MailBox : PassiveInput
    {
        public string Host;
        /// <summary>
        /// The default 110 is the standard POP3 port. Protocol and SSL do not change it, so other
        /// setups must set Port themselves.
        /// </summary>
        public int Port = 110;
        public eUseSSL SSL;
        public eProtocol Protocol;
        public bool KeepOnServer;
        public bool PollSubFolders;
        public eIMAPMode ImapMode;
        public string ProcessedFolderName = string.Empty;
        public string PollFolderName = "Inbox";

        public enum eProtocol
        {
            POP3, IMAP, EWS
        }
        public enum eUseSSL
        {
            NO,
            YES,
            STARTTSL
        }
        public enum eIMAPMode
        {
            SingleInstance,
            MultiInstance
        }
    }
}
