using Microsoft.InformationProtection;

namespace RpmsgDecryptor
{
    /// <summary>
    /// Returns the same pre-acquired token for every request, whatever identity, authority,
    /// resource or claims are asked for.
    /// </summary>
    public class AuthDelegateImplementation : IAuthDelegate
    {
        private readonly string _rmsToken;  // plaintext JWT token
        public AuthDelegateImplementation(string rmsToken)
        {
            this._rmsToken = rmsToken;
        }
        public string AcquireToken(Identity identity, string authority, string resource, string claims)
        {
            return _rmsToken;
        }
    }
}
