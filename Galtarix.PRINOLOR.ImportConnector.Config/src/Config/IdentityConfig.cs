/*
 * Holds one login profile as public fields: user name and password, OAuth client settings, proxy
 * credentials and a certificate thumbprint. The three secrets are stored encrypted, and the paired
 * Get and Set methods convert them through ConfigInfo.
 */
using System.Windows.Forms;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class IdentityConfig {
        public string UserName;
        public string Identity;
        /// <summary>
        /// Holds the text returned by ConfigInfo.EncryptPassword, not the plain password, because
        /// GetPassword decrypts whatever is stored here. Write it through SetPassword.
        /// </summary>
        public string Password;
        //Modern Auth Parameters
        public string ClientId;
        public string TenantId;
        public string ClientSecret;
        public string RedirectUri;
        /// <summary>
        /// Defaults to the authorization-code grant, the Microsoft server and username/password
        /// mode until these fields are set.
        /// </summary>
        public frmEditOAuthLogin.GrantType GrantType = frmEditOAuthLogin.GrantType.AuthorizationCode;
        public string AuthCodeUrl;
        public string TokenUrl;
        public string Scopes;
        public string AuthorizationServer = "MICROSOFT";
        //Proxy authentication
        public string ProxyServerAddress;
        public string ProxyUserName;
        public string ProxyPassword;
        //Certificate lodging 
        public frmEditOAuthLogin.AuthenticationMode AuthenticationMode = frmEditOAuthLogin.AuthenticationMode.USERNAME_PASSWORD;
        public string Thumbprint;

        public GaltarixSecureString GetProxyPassword() => ConfigInfo.DecryptPassword(ProxyPassword);

        public void SetProxyPassword(string proxyPassword) => ProxyPassword = ConfigInfo.EncryptPassword(proxyPassword);

        public GaltarixSecureString GetPassword() => ConfigInfo.DecryptPassword(Password);
        public void SetPassword(string password) => Password = ConfigInfo.EncryptPassword(password);

        public GaltarixSecureString GetClientSecret() => ConfigInfo.DecryptPassword(ClientSecret);
        public void SetClientSecret(string clientSecret) => ClientSecret = ConfigInfo.EncryptPassword(clientSecret);
    }
}
