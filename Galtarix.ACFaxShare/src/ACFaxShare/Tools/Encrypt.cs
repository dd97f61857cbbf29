/*
 * Static helpers that transform data with a repeating eight-entry signed key table. Encryption
 * adds the entry at position i modulo the table length to each signed byte, and decryption
 * subtracts it; both wrap in 8 bits, so each direction undoes the other for any input. Strings
 * pass through their UTF-16 bytes from Encoding.Unicode, files are read whole into memory, and
 * conversions between byte[] and sbyte[] reinterpret each bit pattern. ConvertToString renders
 * signed bytes as uppercase hex with two digits per byte.
 */
namespace Galtarix.ACFaxShare.Tools
{
    using System;
    using System.IO;
    using System.Text;

    class Encrypt
    {
        private const bool bENCRYPT = true;
        private const bool bDECRYPT = false;
        /// <summary>
        /// Per-position key table; the transform cycles through it by index modulo its length, so
        /// with eight entries position 9 uses entry 1.
        /// </summary>
        private static sbyte[] bKEY_ARRAY = new sbyte[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Cached divisor for the modulo; it must be nonzero or every transform throws
        /// DivideByZeroException.
        /// </summary>
        private static int nKEY_ARRAY_SIZE = bKEY_ARRAY.Length;

        #region Public methods
        public static void EncryptFile(string strInputFilePath, 
                                            string strOutputFilePath)
        {
            ProcessFile(strInputFilePath, strOutputFilePath, bENCRYPT);
        }

        public static void DecryptFile(string strInputFilePath, 
                                            string strOutputFilePath)
        {
            ProcessFile(strInputFilePath, strOutputFilePath, bDECRYPT);
        }

        public static sbyte[] EncryptString(string strText)
        {
            sbyte[] bInputArray = null;
            try
            {
                bInputArray = ConvertToSByteArray(Encoding.Unicode.GetBytes(strText));
            }
            catch(Exception)
            {
                // A null strText makes GetBytes throw, and this catch turns that into a null
                // return instead of an exception.
                return null;
            }

            return ProcessByteArray(bInputArray, bENCRYPT);
        }

        public static string DecryptByteArray(sbyte[] byCipher)
        {
            // The transform runs outside the try, so only the decoding step below is mapped to a
            // null result.
            sbyte[] Result = ProcessByteArray(byCipher, bDECRYPT);
            String strResult = null;
            try
            {
                strResult = Encoding.Unicode.GetString(ConvertToByteArray(Result));
            }
            catch (Exception)
            {
                return null;
            }
            return strResult;
        }

        public static byte[] EncryptByteArray(byte[] byInputArray)
        {
            return ConvertToByteArray(ProcessByteArray(ConvertToSByteArray(byInputArray), 
                                                       bENCRYPT));
        }

        public static string ConvertToString(sbyte[] sbyValueArray)
        {
            StringBuilder sbHex = new StringBuilder();
            int nCount = sbyValueArray.Length;

            for(int nIndex = 0 ; nIndex < nCount ; nIndex++)
            {
                // Masking turns a negative sbyte back into the range 0 to 255 before formatting,
                // e.g. -1 becomes 255 and prints FF.
                int nNextBytevalue = (sbyValueArray[nIndex]) & 0xFF;
                String strHex = nNextBytevalue.ToString("X2");
                if (strHex.Length == 1)
                        strHex = "0" + strHex;
                sbHex.Append(strHex);
            }
            return sbHex.ToString();
        }

        #endregion
        #region Private Methods
        private static void ProcessFile(string strInputFilePath, 
                                        string strOutputFilePath, 
                                        bool bEncrypt)
        {
            // The whole input file is loaded, transformed in memory, then written through
            // File.Create, which replaces any existing output file.
            sbyte[] arrByteFile = ConvertToSByteArray(GetFile(strInputFilePath));

            sbyte[] arrResult = ProcessByteArray(arrByteFile, bEncrypt);

            WriteToFile(strOutputFilePath, ConvertToByteArray(arrResult));

        }

        /// <summary>
        /// Worked example with a key entry of 1: encrypting 127 gives (sbyte)128, which is -128;
        /// decrypting -128 subtracts 1 and wraps back to 127, so overflow in either direction
        /// cancels out.
        /// </summary>
        public static sbyte[] ProcessByteArray(sbyte[] byArray, bool bEncrypt)
        {
            int nLen = byArray.Length;
            // The output is always the same length as the input, and an empty array gives an empty
            // result.
            sbyte[] byResult = new sbyte[nLen];
            int nCount = 0 ;

            if(!bEncrypt)
            {
                for(nCount = 0 ; nCount < nLen ; nCount++)
                {
                    sbyte byKey = bKEY_ARRAY[nCount % nKEY_ARRAY_SIZE];
                    byResult[nCount] = (sbyte)(byArray[nCount] - byKey);
                }
            }
            else
            {
                for(nCount = 0 ; nCount < nLen ; nCount++)
                {
                    sbyte byKey = bKEY_ARRAY[nCount % nKEY_ARRAY_SIZE];
                    byResult[nCount] = (sbyte)(byArray[nCount] + byKey);
                }
            }
            return byResult;
        }

        private static sbyte ProcessByte(sbyte byByte, 
                                       bool bEncrypt, 
                                       int nIndex)
        {
            sbyte byKey = bKEY_ARRAY[nIndex % nKEY_ARRAY_SIZE];
            if(!bEncrypt)
                byKey = (sbyte)-byKey;

            return (sbyte)(byByte + byKey);
        }

        private static byte[] ConvertToByteArray(sbyte[] sbyArray)
        {
            byte[] byResult = new byte[sbyArray.Length]; 
            for(int i = 0 ; i < sbyArray.Length ; i++)
            {
                // The cast keeps the bit pattern, so -56 becomes 200.
                byResult[i] = (byte)sbyArray[i];
            }
            return byResult;
        }

        private static sbyte[] ConvertToSByteArray(byte[] byArray)
        {
            sbyte[] sbyResult = new sbyte[byArray.Length]; 
            for(int i = 0 ; i < byArray.Length ; i++)
            {
                // The cast keeps the bit pattern, so 200 becomes -56.
                sbyResult[i] = (sbyte)byArray[i];
            }
            return sbyResult;
        }

        /// <summary>
        /// Returns null on any failure, such as a missing or locked file, and the error message is
        /// discarded.
        /// </summary>
        public static byte[] GetFile(string strFileName)
        {
            try
            {
                FileStream oFileStream;
                oFileStream = new FileStream(strFileName, FileMode.Open,
                                             FileAccess.Read);
                byte[] fileContents = new byte[oFileStream.Length];

                oFileStream.Read(fileContents, 0, (int)oFileStream.Length);
                oFileStream.Close();

                return fileContents;
            }
            catch(Exception e)
            {
                string strMessage = e.Message;
                return null;
            }
        }

        public static void WriteToFile(string strOutputFileName,
                                       byte[] byFileContent)
        {
            try
            {
                // File.Create creates the file or truncates an existing one; any failure is caught
                // here and not reported to the caller.
                FileStream oFileStream = File.Create(strOutputFileName);
                int nLength = byFileContent.Length;
                oFileStream.Write(byFileContent, 0,	nLength);
                oFileStream.Close();
            }
            catch(Exception e)
            {
                string strMessage = e.StackTrace;
            }
        }
        #endregion
    }
}
