namespace Galtarix.ACFaxShare.Tools
{
    using System.Text;

    /// <summary>
    /// Keyed byte transform. The keystream depends only on the password and the byte position,
    /// never on the data, so the same routine both encrypts and decrypts.
    /// </summary>
    public class BinaryEncryption
    {
        private string m_sPassword;
        private int m_nPasswordIndex;
        private byte[] m_abtPassword;

        public string Password
        {
            set { this.m_sPassword = value; }
        }

        public byte[] Encrypt(byte[] arrSource)
        {
            return this.EncryptByteArray(arrSource);
        }

        /// <summary>
        /// Applying the same keystream a second time restores the input, so decrypting reuses the
        /// encrypt routine.
        /// </summary>
        public byte[] Decrypt(byte[] arrSource)
        {
            return this.EncryptByteArray(arrSource);
        }

        /// <summary>
        /// Encrypts a string. This function converts the string to a byte
        /// array using UTF-8 encoding and then calls the encryption byte
        /// array.
        /// </summary>
        /// <param name="strSource">The string to be encrypted.
        /// </param>
        /// <returns>The cipher text of the input string.</returns>
        public byte[] EncryptByte(string strSource)
        {
            byte[] byteArray;

            byteArray = System.Text.Encoding.UTF8.GetBytes(strSource);

            return this.EncryptByteArray(byteArray);
        }

        /// <summary>
        /// Decrypts a byte array. This function decrypts the cipher bytes
        /// and then converts the result to a string using UTF-8 encoding.
        /// </summary>
        /// <param name="arrSource">The cipher bytes to be decrypted.
        /// </param>
        /// <returns>The plain text of the input cipher bytes.</returns>
        public string DecryptByte(byte[] arrSource)
        {
            byte[] byteArray = this.EncryptByteArray(arrSource);
            return System.Text.Encoding.UTF8.GetString(byteArray);
        }

        /// <summary>
        /// Encrypts a single byte. Notice the symmetry between the
        /// encryption and decryption process. This function uses the
        /// current password index of the member variables m_sPassword,
        /// m_nPasswordIndex and m_abtPassword to client side encrypt
        /// the input byte.
        /// </summary>
        /// <param name="bInput">The input byte to be encrypted.</param>
        /// <returns>The encrypted byte.</returns>
        private byte EncryptByte(byte bInput)
        {
            // Do a little algorithmic voodoo, for fun!
            int nValue = ((bInput ^ this.m_abtPassword[this.m_nPasswordIndex])
                        ^ (this.m_abtPassword[this.m_nPasswordIndex] * this.m_nPasswordIndex))
                        & 0xFF;

            // Adjust the password values for the next round
            // Notice the symmetry between the encrypt and
            // decrypt methods.
            if (this.m_nPasswordIndex < (this.m_abtPassword.Length - 1))
            {
                // Example: password "A" gives the bytes 0x41, 0x00. The first input byte 0x10
                // becomes 0x10 ^ 0x41 ^ (0x41 * 0) = 0x51.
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
                // The index wraps to 1, not 0, so password byte 0 is used only for the first input
                // byte. UTF-16 gives at least two bytes for any non-empty password, so index 1
                // always exists.
                this.m_nPasswordIndex = 1;
            }

            return (byte)nValue;
        }

        /// <summary>
        /// Encrypt a byte array. This function is a loop calling the
        /// EncryptByte function byte by byte sequentially and generating
        /// a new encrypted byte array.
        /// </summary>
        /// <param name="arrInput">The input byte array to be encrypted.
        /// </param>
        /// <returns>The encrypted byte array.</returns>
        private byte[] EncryptByteArray(byte[] arrInput)
        {
            // Create a result byte array of the right size
            byte[] arrResult = new byte[arrInput.Length];

            // Password must be set first, because a null password throws here. An empty password
            // or empty input returns a zero-filled array of the input's length, not the input
            // itself.
            if (arrInput.Length == 0 || this.m_sPassword.Length == 0)
            {
                return arrResult;
            }

            // Get the unicode bytes of the password string: we
            // will want to work with unicode data
            this.m_abtPassword = System.Text.Encoding.Unicode.GetBytes(this.m_sPassword);
            // Key bytes and index are rebuilt on every call, so each array starts from the same
            // keystream. Without this, a second call would continue from the changed state and
            // could not decode the first.
            this.m_nPasswordIndex = 0;

            for (int i = 0; i < arrInput.Length; i++)
            {
                // Encrypt the input byte
                arrResult[i] = this.EncryptByte(arrInput[i]);
            }

            return arrResult;
        }
    }
}
