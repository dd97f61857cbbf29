namespace MilaTor
{
    /// <summary>
    /// Outcome of a token request: the tokens, their expiry in epoch seconds and the HTTP status.
    /// </summary>
    public class AuthenticationContext
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        /// <summary>Absolute expiry (epoch seconds) computed from expires_in when the token was received.</summary>
        public long ExpiresIn { get; set; }
        public long ExpiresOn { get; set; }
        public int statusCode { get; set; }
        public string statusMessage { get; set; }
    }
}
