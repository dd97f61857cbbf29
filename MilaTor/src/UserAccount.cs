using System.Net;
using System.Security;

namespace MilaTor
{
    /// <summary>
    /// The account and mailbox settings one MSGraphDotNet instance works with.
    /// </summary>
    public class UserAccount
    {
        public UserAccount(string userName, SecureString password, string clientId, string tenantId, SecureString clientSecret,
            string sharedMailbox, string pollMailbox, bool pollSubFolders, int msgLockTimeoutMins, WebProxy webProxy, bool isOAuth2Enabled)
        {
            UserName = userName;
            Password = password;
            ClientId = clientId;
            TenantId = tenantId;
            ClientSecret = clientSecret;
            SharedMailbox = sharedMailbox;
            PollMailbox = pollMailbox;
            PollSubFolders = pollSubFolders;
            MsgLockTimeoutMins = msgLockTimeoutMins;
            WebProxy = webProxy;
            IsOAuth2Enabled = isOAuth2Enabled;
        }

        public string UserName { get; }
        public SecureString Password { get; }
        public string ClientId { get; }
        public string TenantId { get; }
        public SecureString ClientSecret { get; }
        public string SharedMailbox { get; }
        public string PollMailbox { get; }
        public bool PollSubFolders { get; }
        public int MsgLockTimeoutMins { get; }
        public WebProxy WebProxy { get; }
        public bool IsOAuth2Enabled { get; }
    }
}
