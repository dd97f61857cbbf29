namespace Galtarix.PrideNia
{
    using System;
    using System.IO;
    using System.Text;

    class HelperClass
    {
        /// <summary>
        /// Internal key that will be used to encrypt password. Do not modify
        /// this value
        /// </summary>
        internal const string cm_strPasswordEncryptionKey = "ENCRYPTION_ID_PLACEHOLDER";

        private const string m_strIDToMatchForEcryption = "ENCRYPTION_ID_PLACEHOLDER";
        private byte[] byteArrayPassword;
        private string password;
        private int passwordIndex;
        private string inputFileName;
        private string outputFileName;

        /// <summary>
        /// Get the password. If the password is not set, we will assume the
        /// default password.
        /// </summary>
        public string Password
        {
            get
            {
                if (string.IsNullOrEmpty(this.password))
                {
                    this.password = "PASSWORD_PLACEHOLDER";
                }

                return this.password;
            }

            set
            {
                if (value != null && value.Length > 0)
                {
                    this.password = value;
                }
                else
                {
                    this.password = "PASSWORD_PLACEHOLDER";
                }

                this.byteArrayPassword = new byte[this.password.Length];
            }
        }

        /// <summary>
        /// Gets or sets the input File name
        /// </summary>
        public string InputFileName
        {
            get
            {
                return this.inputFileName;
            }

            set
            {
                if (value.Length > 0)
                {
                    this.inputFileName = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the output File name
        /// </summary>
        public string OutputFileName
        {
            get
            {
                return this.outputFileName;
            }

            set
            {
                if (value.Length > 0)
                {
                    this.outputFileName = value;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the HelperClass class.
        /// </summary>
        public HelperClass()
        {
            this.password = "PASSWORD_PLACEHOLDER";
            this.passwordIndex = 0;
            this.byteArrayPassword = new byte[this.Password.Length];
        }

        /// <summary>
        /// Method to store a file
        /// </summary>
        public void StoreFile()
        {
            this.byteArrayPassword = System.Text.Encoding.Unicode.GetBytes(this.Password);

            // Read the input file
            byte[] inputbytes = File.ReadAllBytes(this.InputFileName);

            // Reset the passwordIndex as we start encrypting
            this.passwordIndex = 0;
            for (int i = 0; i < inputbytes.Length - 1; i++)
            {
                // Encrypt the input byte, store that in the byte array
                inputbytes[i] = this.EncryptByte(inputbytes[i]);
            }

            // Write out the array to the output
            if (File.Exists(this.OutputFileName))
            {
                File.Delete(this.OutputFileName);
            }

            using (FileStream outstream = File.Create(this.OutputFileName))
            {
                outstream.Write(inputbytes, 0, inputbytes.Length);
            }
        }

        /// <summary>
        /// Method to encrypt a string using ID and provided password
        /// </summary>
        /// <param name="strIn">Input String</param>
        /// <param name="srInID">Id used to encrypt</param>
        /// <returns>encrypted string</returns>
        public string StoreExt(string strIn, string srInID)
        {
            string encryptstring = string.Empty;
            string encryptextString = string.Empty;
            string tempString = string.Empty;
            if (string.Equals(srInID, m_strIDToMatchForEcryption))
            {
                tempString = this.StoreStringAscii(strIn, srInID);
                {
                    int asciiCode;
                    for (int count = 0; count < tempString.Length; count++)
                    {
                        if (encryptextString != string.Empty)
                        {
                            encryptextString += ",";
                        }

                        asciiCode = Convert.ToInt32(Convert.ToChar(tempString.Substring(count, 1)));
                        encryptextString += Convert.ToInt32(Convert.ToChar((asciiCode < 0) ? (asciiCode + 65536) : asciiCode));
                    }
                }

                encryptstring = encryptextString;
            }

            return encryptstring;
        }

        /// <summary>
        /// Method to store string
        /// </summary>
        /// <param name="inputString">Input String</param>
        /// <param name="srInID">Id used to encrypt</param>
        /// <returns>encrypted string</returns>
        public string StoreString(string inputString, string srInID)
        {
            const string IDToMatchForEcryption = "ENCRYPTION_ID_PLACEHOLDER";
            string cipherstring = "";
            if (string.Equals(srInID, IDToMatchForEcryption))
            {
                this.byteArrayPassword = System.Text.Encoding.Unicode.GetBytes(this.Password);

                byte[] encryptedbyteArray = System.Text.Encoding.Unicode.GetBytes(inputString);

                // Reset the passwordIndex as we start encrypting
                this.passwordIndex = 0;

                int i = 0;
                for (i = 0; i < encryptedbyteArray.Length - 1; i++)
                {
                    // Encrypt the input byte
                    encryptedbyteArray[i] = this.EncryptByte(encryptedbyteArray[i]);
                }

                // Each byte pair is one UTF-16 unit, kept as it is even where it is no valid character.
                for (i = 0; i < encryptedbyteArray.Length; i += 2)
                {
                    cipherstring += (char)(encryptedbyteArray[i] | encryptedbyteArray[i + 1] << 8);
                }
            }

            return cipherstring;
        }

        /// <summary>
        /// Method to store string mainted in ascii format
        /// </summary>
        /// <param name="inputString">Input String</param>
        /// <param name="srInID">Id used to encrypt</param>
        /// <returns>encrypted string</returns>
        public string StoreStringAscii(string inputString, string srInID)
        {
            string cipherstring = "";
            char cAscii;
            if (string.Equals(srInID, m_strIDToMatchForEcryption))
            {
                this.byteArrayPassword = System.Text.Encoding.Unicode.GetBytes(this.Password);

                // Create encrypted byte array for the password
                byte[] encryptedbyteArray = new byte[inputString.Length];

                for (int index = 0; index < inputString.Length; index++)
                {
                    cAscii = Convert.ToChar(inputString.Substring(index, 1));
                    encryptedbyteArray[index] = Convert.ToByte(cAscii);
                }

                // Reset the passwordIndex as we start encrypting
                this.passwordIndex = 0;

                int i = 0;
                for (i = 0; i < encryptedbyteArray.Length - 1; i++)
                {
                    // Encrypt the input byte
                    encryptedbyteArray[i] = this.EncryptByte(encryptedbyteArray[i]);
                }

                for (int index = 0; index < encryptedbyteArray.Length; index++)
                {
                    cipherstring += Convert.ToChar(encryptedbyteArray[index]).ToString();
                }
            }

            return cipherstring;
        }

        /// <summary>
        /// Method to decrypt
        /// </summary>
        /// <param name="inputString">Input String</param>
        /// <param name="srInID">Id used to encrypt</param>
        /// <returns>decrypted string</returns>
        public string RetrieveExt(string inputString, string srInID)
        {
            string tempString = string.Empty;

            if (string.Equals(srInID, m_strIDToMatchForEcryption))
            {
                string[] sAsciiArray = inputString.Split(',');

                for (int count = 0; count < sAsciiArray.Length; count++)
                {
                    tempString += Convert.ToChar(Convert.ToInt32(sAsciiArray[count])).ToString();
                }

                return this.StoreStringAscii(tempString, srInID);
            }

            return string.Empty;
        }

        private byte EncryptByte(byte bInput)
        {
            // Do a little algorithmic voodoo, for fun!
            bInput = (byte)(bInput ^ this.byteArrayPassword[this.passwordIndex]);
            bInput = (byte)((bInput ^ this.byteArrayPassword[this.passwordIndex] * this.passwordIndex) & 0xFF);

            // Adjust the password values for the next round
            if (this.passwordIndex < this.byteArrayPassword.Length - 1)
            {
                this.byteArrayPassword[this.passwordIndex]
                    = (byte)((this.byteArrayPassword[this.passwordIndex] + this.byteArrayPassword[this.passwordIndex + 1]) & 0xFF);
                this.passwordIndex++;
            }
            else
            {
                this.byteArrayPassword[this.passwordIndex]
                    = (byte)((this.byteArrayPassword[this.passwordIndex] + this.byteArrayPassword[1]) & 0xFF);
                this.passwordIndex = 1;
            }

            return bInput;
        }
    }
}
