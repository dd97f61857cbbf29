/*
 * Builds encrypted license request strings and keeps an optional debug trace of the work. Each
 * GetLicenseElement overload formats a small XML request holding a function name, an optional user
 * name and password, and a license number, then ends it with a NUL. The request is prefixed with
 * the current UTC file time, and both parts are zero-padded to 8-byte blocks. Encrypt pins the
 * buffers, hands them to Crypt.XteaCbcEncr with the UTF-8 bytes of _key, and returns Base64. The
 * overload taking only a function also decrypts its own output and stores the comparison in
 * _cryptComparison, which gates writeLicenseTrace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;
using log4net;

namespace Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing
{
    /// <summary>
    /// This class provides a way to obtain a license key for a specific product. 
    /// Currently it is unspecific, only having a license id.
    /// </summary>
    class License
    {
        /// <summary>
        /// Convenience method to convert a char array to a string array
        /// </summary>
        /// <param name="charArray">The char array</param>
        /// <returns>A string array that is equal to the given char array</returns>
        internal static string[] ToStringArray(char[] charArray)
        {
            // Each char becomes a one-character string, so {'a','b'} gives {"a","b"}; an empty
            // array gives an empty array.
            List<string> l = new List<string>();

            foreach(char c in charArray)
                l.Add(c.ToString());

            return l.ToArray();
        }
        /// <summary>
        /// License number written into the L element by the overloads that take no explicit number.
        /// </summary>
        private const int KC_CONNECTOR_LIC_ID = 3;       
        internal static char[] GetLicenseElement(string function, string userName, string password)
        {
            // Format indexes are not in order: {2} is the user, {3} the password and {1} the
            // license id, so function f, user u and password p give
            // <C><R>f</R><U>u</U><P>p</P><L>3</L></C> followed by a NUL.
            string plain = string.Format("<C><R>{0}</R><U>{2}</U><P>{3}</P><L>{1}</L></C>\0", function,
                                         KC_CONNECTOR_LIC_ID, userName, password);
            byte[] plainBytes = Pad264bitBlock(Encoding.UTF8.GetBytes(plain));
            // The 8-byte FILETIME value already fills one block, so padding adds nothing; because
            // it changes between calls, the first block differs even for identical requests.
            byte[] innerBytes = Pad264bitBlock(BitConverter.GetBytes(DateTime.UtcNow.ToFileTime()));
            
            // Timestamp block first, then the padded request.
            List<byte> bytesToBeEncrypted = new List<byte>(innerBytes);
            bytesToBeEncrypted.AddRange(plainBytes);

            // Encrypt pads again, which changes nothing since both parts are already multiples of
            // 8, and its Base64 result is split into chars.
            return Encrypt(bytesToBeEncrypted.ToArray(), _key).ToCharArray();
        }

        /// <summary>
        /// Key used by every Encrypt and Decrypt call; its UTF-8 bytes are pinned and passed to
        /// Crypt.
        /// </summary>
        private static string _key = "ENCRYPTION_KEY_PLACEHOLDER";

        internal static char[] GetLicenseElement(string function)
        {
            DateTime logStart = DateTime.Now;
            // Whether this line is written depends on _cryptComparison as left by an earlier call,
            // since the value is only updated further down.
            writeLicenseTrace(logStart.ToString("yyyy-MM-dd hh:mm:ss") + "  " + function + "()   <-- entering   GetLicenseElement()");

            string plain = string.Format("<C><R>{0}</R><L>{1}</L></C>\0", function,
                  KC_CONNECTOR_LIC_ID);
            byte[] plainBytes = Pad264bitBlock(Encoding.UTF8.GetBytes(plain));
            DateTime dt = DateTime.UtcNow;
            byte[] innerBytes = Pad264bitBlock(BitConverter.GetBytes(dt.ToFileTime()));

            List<byte> bytesToBeEncrypted = new List<byte>(innerBytes);
            bytesToBeEncrypted.AddRange(plainBytes);

            // Source for the round-trip check; the NUL terminator and padding bytes are part of
            // this string.
            string sourceText = Encoding.UTF8.GetString(bytesToBeEncrypted.ToArray());
            string encryptedText = Encrypt(bytesToBeEncrypted.ToArray(), _key);

            byte[] encryptedBytes = Convert.FromBase64String(encryptedText);

            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "  " + function + "() Text for error checking - " + encryptedText);
            // Decrypts the fresh Base64 output with the same key; string.Compare returns 0 when
            // the round trip reproduces the source text, and any other value turns on trace output
            // here and in later calls.
            string byteArrayResult = Decrypt(encryptedBytes, _key);

            _cryptComparison = string.Compare(sourceText, byteArrayResult);

            // These trace lines are written only when _cryptComparison is nonzero and debug
            // logging is on.
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "  " + function + "() Encryption-Decryption  is not successful");
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "  " + function + "() Text for error checking - " + encryptedText);
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "  " + function + "() --> exiting GetLicenseElement() ");
            
            return encryptedText.ToCharArray();
        }
        
        /// <summary>
        /// Result of the last self-check in GetLicenseElement(string); it stays 0 until that runs,
        /// and while it is nonzero every method's trace lines are written.
        /// </summary>
        private static int _cryptComparison = 0;
        private static log4net.ILog _logger = LogManager.GetLogger(typeof(License));

        private static void writeLicenseTrace(string traceLine)
        {
            // Both conditions are needed: a nonzero comparison result and debug level enabled on
            // this class's log4net logger.
            if ((_cryptComparison != 0) && _logger.IsDebugEnabled)
            {
                // The trace file sits in the same directory as the brand's log file.
                string log_file = System.IO.Path.GetDirectoryName(BrandProviderRegistry.Instance().GetLogFilePath()) + @"\" + "licenseTrace.log";

                if (!System.IO.File.Exists(log_file))
                {
                    string inputText = traceLine + Environment.NewLine;
                    System.IO.File.WriteAllText(log_file, inputText);
                }
                else
                {
                    string inputText = traceLine + Environment.NewLine;
                    System.IO.File.AppendAllText(log_file, inputText);
                }
            }
            return;
        }


        /// <summary>
        /// Same request as the one-argument overload, but the caller's code goes into L, and there
        /// is neither trace nor self-check.
        /// </summary>
        internal static char[] GetLicenseElement(string function, int code)
        {

            string plain = string.Format("<C><R>{0}</R><L>{1}</L></C>\0", function,
                                    code);
            byte[] plainBytes = Pad264bitBlock(Encoding.UTF8.GetBytes(plain));
            byte[] innerBytes = Pad264bitBlock(BitConverter.GetBytes(DateTime.UtcNow.ToFileTime()));

            List<byte> bytesToBeEncrypted = new List<byte>(innerBytes);
            bytesToBeEncrypted.AddRange(plainBytes);

            return Encrypt(bytesToBeEncrypted.ToArray(), _key).ToCharArray();
        }

        /// <summary>
        /// Like the user and password overload, but licenseBits replaces the fixed id in L.
        /// </summary>
        internal static char[] GetLicenseElement(string function, string userName, string password, int licenseBits)
        {
            string plain = string.Format("<C><R>{0}</R><U>{2}</U><P>{3}</P><L>{1}</L></C>\0", function,
                                         licenseBits, userName, password);
            byte[] plainBytes = Pad264bitBlock(Encoding.UTF8.GetBytes(plain));
            byte[] innerBytes = Pad264bitBlock(BitConverter.GetBytes(DateTime.UtcNow.ToFileTime()));

            List<byte> bytesToBeEncrypted = new List<byte>(innerBytes);
            bytesToBeEncrypted.AddRange(plainBytes);

            return Encrypt(bytesToBeEncrypted.ToArray(), _key).ToCharArray();
        }

        /// <summary>
        /// Mirror of Encrypt: the input is padded to 8 bytes, the output buffer has the same
        /// length, and the decrypted bytes are returned as UTF-8 text with the padding NULs kept.
        /// </summary>
        private static unsafe string Decrypt(byte[] input, string encrKey)
        {
            input = Pad264bitBlock(input);
            byte[] output = new byte[input.Length];

            DateTime dt_a = DateTime.Now;
            writeLicenseTrace(dt_a.ToString("yyyy-MM-dd hh:mm:ss") + "   Creating GCHandle for pinning request");


            // Pinning keeps the garbage collector from moving the arrays while native pointers to
            // them are in use; each handle is freed after the native call.
            GCHandle inputHandle = GCHandle.Alloc(input, GCHandleType.Pinned);
            IntPtr input_ptr = inputHandle.AddrOfPinnedObject();

            DateTime dt_aa = DateTime.Now;
            writeLicenseTrace(dt_aa.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + input_ptr.ToString());
            


            DateTime dt = DateTime.Now;
            writeLicenseTrace(dt.ToString("yyyy-MM-dd hh:mm:ss") + "   Creating GCHandle for pinning output");

            GCHandle outputHandle = GCHandle.Alloc(output, GCHandleType.Pinned);
            IntPtr output_ptr = outputHandle.AddrOfPinnedObject();

            DateTime dt_1 = DateTime.Now;
            writeLicenseTrace(dt_1.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + output_ptr.ToString());

            byte[] key = Encoding.UTF8.GetBytes(encrKey);

            DateTime dt_2 = DateTime.Now;
            writeLicenseTrace(dt_2.ToString("yyyy-MM-dd hh:mm:ss") + "   Creating GCHandle for pinning key");


            GCHandle keyHandle = GCHandle.Alloc(key, GCHandleType.Pinned);
            IntPtr key_ptr = keyHandle.AddrOfPinnedObject();

            DateTime dt_3 = DateTime.Now;
            writeLicenseTrace(dt_3.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + key_ptr.ToString());



            // If any address were zero, no decryption runs and the output keeps the zero bytes it
            // was allocated with.
            if (input_ptr != IntPtr.Zero && output_ptr != IntPtr.Zero && key_ptr != IntPtr.Zero)
            {
                Crypt crypt = new Crypt();
                DateTime dtb = DateTime.Now;
                writeLicenseTrace(dtb.ToString("yyyy-MM-dd hh:mm:ss") + "   <-- Decrypting");

                crypt.XteaCbcDecr(input_ptr.ToPointer(),
                               output_ptr.ToPointer(), input.Length,
                               key_ptr.ToPointer());
            }

            DateTime dtc = DateTime.Now;
            writeLicenseTrace(dtc.ToString("yyyy-MM-dd hh:mm:ss") + "   Freeing GCHandles");
            
            inputHandle.Free();
            outputHandle.Free();
            keyHandle.Free();

            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Decryption --> Returning Output param ");
            return Encoding.UTF8.GetString(output);
        }

        /// <summary>
        /// Pads the input to a multiple of 8 bytes, e.g. 13 bytes become 16, then encrypts into a
        /// buffer of equal length and returns it as Base64, so 16 bytes become 24 characters.
        /// </summary>
        private static unsafe string Encrypt(byte[] input, string encrKey)
        {
            input = Pad264bitBlock(input);
            byte[] output = new byte[input.Length];

            DateTime dt_a = DateTime.Now;
            writeLicenseTrace(dt_a.ToString("yyyy-MM-dd hh:mm:ss") + "   Creating GCHandle for pinning request");


            GCHandle inputHandle = GCHandle.Alloc(input, GCHandleType.Pinned);
            IntPtr input_ptr = inputHandle.AddrOfPinnedObject();

            DateTime dt_aa = DateTime.Now;
            writeLicenseTrace(dt_aa.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + input_ptr.ToString());


            DateTime dt = DateTime.Now;
            writeLicenseTrace(dt.ToString("yyyy-MM-dd hh:mm:ss") + "   Creating GCHandle for pinning output");


            GCHandle outputHandle = GCHandle.Alloc(output, GCHandleType.Pinned);
            IntPtr output_ptr = outputHandle.AddrOfPinnedObject();

            DateTime dt_1 = DateTime.Now;
            writeLicenseTrace(dt_1.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + output_ptr.ToString());

            byte[] key = Encoding.UTF8.GetBytes(encrKey);

            DateTime dt_2 = DateTime.Now;
            writeLicenseTrace(dt_2.ToString("yyyy-MM-dd hh:mm:ss") + "   Creating GCHandle for pinning key");


            GCHandle keyHandle = GCHandle.Alloc(key, GCHandleType.Pinned);
            IntPtr key_ptr = keyHandle.AddrOfPinnedObject();

            DateTime dt_3 = DateTime.Now;
            writeLicenseTrace(dt_3.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + key_ptr.ToString());



            // Same guard as in Decrypt: if an address is zero, the output is returned as
            // allocated.
            if (input_ptr != IntPtr.Zero && output_ptr != IntPtr.Zero && key_ptr != IntPtr.Zero)
            {
                Crypt crypt = new Crypt();
                DateTime dtb = DateTime.Now;
                writeLicenseTrace(dtb.ToString("yyyy-MM-dd hh:mm:ss") + "   <-- Encrypting");

                crypt.XteaCbcEncr(input_ptr.ToPointer(),
                        output_ptr.ToPointer(), input.Length,
                        key_ptr.ToPointer());
            }
            DateTime dtc = DateTime.Now;
            writeLicenseTrace(dtc.ToString("yyyy-MM-dd hh:mm:ss") + "   Freeing GCHandles");


            
            inputHandle.Free();
            outputHandle.Free();
            keyHandle.Free();

            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "  Encryption --> Returning Output param");
            return Convert.ToBase64String(output);
        }

        /// <summary>
        /// Appends zero bytes until the length is a multiple of 8: 13 becomes 16, 16 stays 16, and
        /// an empty array stays empty.
        /// </summary>
        private static byte[] Pad264bitBlock(byte[] content)
        {
            List<byte> bytes = new List<byte>(content);

            while (bytes.Count % 8 != 0)
                bytes.Add(0);

            return bytes.ToArray();
        }

        /// <summary>
        /// Removes trailing zero bytes, so {1,2,0,0} gives {1,2}; at least one nonzero byte is
        /// needed, since an empty or all-zero array drives the index below 0 and throws.
        /// </summary>
        private static byte[] PadFrom64bitBlock(byte[] content)
        {
            List<byte> bytes = new List<byte>(content);

            int i = bytes.Count - 1;

            while (bytes[i] == 0)
                bytes.RemoveAt(i--);

            return bytes.ToArray();
        }
    }
}
