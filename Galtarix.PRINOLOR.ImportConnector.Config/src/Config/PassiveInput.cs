/*
 * Adds credentials and a poll cycle, default 60, for polled inputs. Password holds the encrypted
 * text, which GetPassword and SetPassword convert through ConfigInfo.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class PassiveInput : BaseInput
    {
        public string UserName;
        public string Password;
        public int PollCycle = 60;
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
