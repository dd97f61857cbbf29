/*
 * Login pair for Windows authentication. Password stores the encrypted text, which GetPassword and
 * SetPassword convert through ConfigInfo.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class WindowsCredentials
    {
        public string UserName;
        public string Password;
        public string GetPassword()
        {
            return ConfigInfo.DecryptPassword(Password);
        }

        public void SetPassword(string password)
        {
            Password = ConfigInfo.EncryptPassword(password);
        }
    }
}
