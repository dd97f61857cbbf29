using Microsoft.InformationProtection;

namespace RpmsgDecryptor
{
    /// <summary>
    /// Accepts every consent prompt without asking the user.
    /// </summary>
    class ConsentDelegateImplementation : IConsentDelegate
    {
        public Consent GetUserConsent(string url)
        {
            return Consent.Accept;
        }
    }
}
