/*
 * Turns strings into Base64 text and back with BinaryEncryption: encoding encrypts the UTF-8 bytes
 * and then Base64-encodes them, and decoding reverses both steps. SetPassword must be called
 * before either method.
 */
namespace Galtarix.ACFaxShare.Tools
{
    using System;

    public class CombinedEncryption
    {
        private BinaryEncryption oEncryption;

        public CombinedEncryption()
        {
            this.oEncryption = new BinaryEncryption();
        }

        public void SetPassword(string strPassword)
        {
            this.oEncryption.Password = strPassword;
        }

        public string CombinedEncodeString(string strInput)
        {
            string strResult = string.Empty;

            // Any exception, such as an unset password, is swallowed and yields an empty string,
            // the same result as empty input.
            try
            {
                if (strInput.Length == 0)
                {
                    return strResult;
                }

                strResult = Convert.ToBase64String(this.oEncryption.EncryptByte(strInput));
            }
            catch
            {
            }

            return strResult;
        }

        public string CombinedDecodeString(string strInput)
        {
            string strResult = string.Empty;

            // Malformed Base64 throws in FromBase64String and also ends in an empty string.
            try
            {
                if (strInput.Length == 0)
                {
                    return strResult;
                }

                byte[] arrEncrypted = Convert.FromBase64String(strInput);
                strResult = oEncryption.DecryptByte(arrEncrypted);
            }
            catch
            {
            }

            return strResult;
        }
    }
}
