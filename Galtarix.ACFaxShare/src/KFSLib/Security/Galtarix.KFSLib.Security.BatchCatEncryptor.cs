using System;
using System.Text;

namespace Galtarix.KFSLib.Security
{
    /// <summary>
    /// This class is used to encrypt the password of the xml files
    /// created to pass database configurations when launching batch classes.
    /// </summary>
    static class BatchCatEncryptor
    {
        // Do not change this key value.
        // It is used to encrypt the passwords in the batch class
        // export xml file.
        private const string EncryptionKey = "PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Encrypts the plain text input
        /// </summary>
        /// <param name="plainText">Plain Text String</param>
        /// <param name="kcVersion">Galtarix Capture Version Number</param>
        /// <returns>Encrypted String</returns>
        internal static string Encrypt(string plainText, float kcVersion)
        {
            string sEncrypted = InternalEncrypt(plainText);

            // For versions other than 9, null characters are written as character 256
            float nassaukcVersion = 9;
            if (kcVersion != nassaukcVersion)
            {
                sEncrypted = sEncrypted.Replace((Char)0, (Char)256);
            }

            // Convert the string to the unicode number + separator
            // which is used for the xml
            string sperator = "";
            StringBuilder result = new StringBuilder();
            foreach (char r in sEncrypted)
            {
                result.AppendFormat("{0}{1}", sperator, (short)r);
                sperator = ",";
            }

            return result.ToString();
        }

        private static string InternalEncrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            int nPasswordIndex = 0;
            byte[] abPassword = Encoding.Unicode.GetBytes(EncryptionKey);

            byte[] bytes = Encoding.Unicode.GetBytes(text);
            for (int i = 0; i < bytes.Length; i = i + 2)
            {
                bytes[i] ^= abPassword[nPasswordIndex];
                bytes[i] ^= (byte)(abPassword[nPasswordIndex] * nPasswordIndex);
                if (nPasswordIndex < (abPassword.Length - 1))
                {
                    abPassword[nPasswordIndex] += abPassword[nPasswordIndex + 1];
                    nPasswordIndex++;
                }
                else
                {
                    abPassword[nPasswordIndex] += abPassword[1];
                    nPasswordIndex = 1;
                }
            }

            return Encoding.Unicode.GetString(bytes);
        }

        /// <summary>
        /// Decrypts the encrypted text string
        /// </summary>
        /// <param name="encrypted">Encrypted String</param>
        /// <param name="kcVersion">Galtarix Capture Version Number</param>
        /// <returns>Decrypted Plain Text String</returns>
        internal static string Decrypt(string encrypted, float kcVersion)
        {
            float nassaukcVersion = 9;
            if (string.IsNullOrEmpty(encrypted))
            {
                return string.Empty;
            }

            // Convert the list of numbers back to a real unicode string
            string[] splits = encrypted.Split(',');
            string text = string.Empty;
            foreach (string letter in splits)
            {
                text += ((char)short.Parse(letter)).ToString();
            }

            // For versions other than 9, restore the null characters
            // from character 256.
            if (kcVersion != nassaukcVersion)
            {
                text = text.Replace((Char)256, (Char)0);
            }

            return InternalEncrypt(text);
        }
    }
}
