namespace Galtarix.Security
{
    /// <summary>
    /// Each SIZE4 value is the matching byte count divided by four, giving 32-bit words: 32 / 4 = 8
    /// and 64 / 4 = 16.
    /// </summary>
    internal static class Constants
    {
        /** tclib_cauth key length in bytes   */
        public const int TCLIB_CAUTH_KEY_BYTES = 32;
        /** tclib_cauth key length in %8 bits */
        public const int TCLIB_CAUTH_KEY_SIZE4 = 8;
        /** Size of a tclib_cauth data block  */
        public const int TCLIB_CAUTH_BLK_BYTES = 64;
        /** Size of a tclib_cauth data block  */
        public const int TCLIB_CAUTH_BLK_SIZE4 = 16;

        /** Feistel encipher algorithm code   */
        public const int TCLIB_CAUTH_ALG_FEISTEL = 256;
    }
}
