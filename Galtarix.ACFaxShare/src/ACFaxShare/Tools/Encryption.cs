/*
 * Character cipher over strings with a rolling key. Each char is XORed with a key byte and with
 * that byte times its index, then masked to 8 bits, and the key byte is updated as the loop moves
 * on. The keystream depends only on the password and the position, so running the same routine
 * twice gets back any string whose chars are all below 256, which is why Encrypt and Decrypt make
 * the same call. EncryptExt and DecryptExt carry the cipher as comma-separated decimal char codes.
 */
namespace Galtarix.ACFaxShare.Tools
{
    using System;
    using System.Text;

    public class Encryption
    {
        private string m_sPassword;
        private int m_nPasswordIndex;
        private byte[] m_abtPassword;

        public string Password
        {
            set { this.m_sPassword = value; }
        }

        public string Encrypt(string sInput)
        {
            return this.EncryptStringUtf8(sInput);
        }

        public string EncryptExt(string sInput)
        {
            string cipherText;
            string sResult = "";

            try
            {
                cipherText = this.Encrypt(sInput);

                for (int i = 0; i < cipherText.Length; i++)
                {
                    // Casting the char to int appends its numeric code, e.g. a cipher char 'A'
                    // appends 65.
                    sResult += (int)cipherText[i];

                    if (i != cipherText.Length - 1)
                    {
                        sResult += ",";
                    }
                }

                return sResult;
            }
            catch
            {
                return "";
            }
        }

        public string Decrypt(string sInput)
        {
            return this.EncryptStringUtf8(sInput);
        }

        public string DecryptExt(string sInput)
        {
            string[] asCipherText;
            string sResult = "";

            try
            {
                asCipherText = sInput.Split(',');
                for (int i = 0; i < asCipherText.Length; i++)
                {
                    // Convert.ToByte rejects codes above 255 and text that is not a number; the
                    // exception makes this method return an empty string.
                    sResult += ((char)Convert.ToByte(asCipherText[i]));
                }

                return Decrypt(sResult);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Worked example with key byte 10 at index 2: 'A' (65) gives 65 ^ 10 = 75, then 75 ^ 20 =
        /// 95, so the output char is 95.
        /// </summary>
        private char EncryptChar(char chrInput)
        {
            // Do a little algorithmic voodoo, for fun!
            int nValue = ((chrInput ^ this.m_abtPassword[this.m_nPasswordIndex])
                        ^ (this.m_abtPassword[this.m_nPasswordIndex] * this.m_nPasswordIndex))
                        & 0xFF;

            // Adjust the password values for the next round
            // Notice the symmetry between the encrypt and
            // decrypt methods.
            if (this.m_nPasswordIndex < (this.m_abtPassword.Length - 1))
            {
                this.m_abtPassword[this.m_nPasswordIndex]
                    = (byte)((this.m_abtPassword[this.m_nPasswordIndex]
                    + this.m_abtPassword[this.m_nPasswordIndex + 1])
                    & 0xFF);
                this.m_nPasswordIndex++;
            }
            else
            {
                this.m_abtPassword[this.m_nPasswordIndex] = (byte)((
                this.m_abtPassword[this.m_nPasswordIndex] + this.m_abtPassword[1]) & 0xFF);
                // The index wraps to 1 rather than 0, so the first key byte is used only for the
                // first char of each call.
                this.m_nPasswordIndex = 1;
            }

            return (char)nValue;
        }

        private string EncryptStringUtf8(string sInput)
        {
            string sResult = "";

            // A null input or password throws here, while an empty one returns an empty string.
            if (sInput.Length == 0 || this.m_sPassword.Length == 0)
            {
                return sResult;
            }

            // Get the UTF-8 bytes of the password string
            this.m_abtPassword = System.Text.Encoding.UTF8.GetBytes(this.m_sPassword);
            char[] charArray = sInput.ToCharArray();
            // The key bytes and the index are rebuilt on every call, so each Encrypt or Decrypt
            // starts from the same keystream and earlier calls do not affect it.
            this.m_nPasswordIndex = 0;

            for (int i = 0; i < charArray.Length; i++)
            {
                // Encrypt the input byte
                charArray[i] = this.EncryptChar(charArray[i]);
            }

            return new string(charArray);
        }
    }
}
