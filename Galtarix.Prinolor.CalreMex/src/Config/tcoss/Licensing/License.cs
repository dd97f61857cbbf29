/*
 * Builds encrypted license request strings. Each GetLicenseElement overload formats a small tagged
 * record holding a function name, a number and optionally a user name and password, then appends a
 * zero terminator and pads the record to 8-byte blocks. It prefixes an 8-byte UTC file-time stamp
 * and passes the whole buffer to Encrypt. Encrypt and Decrypt pin the buffers and the key bytes
 * and hand raw pointers to the XTEA CBC routines of Crypt. The single-argument overload also
 * decrypts its own result and stores the comparison in the static _cryptComparison, which every
 * call to writeLicenseTrace reads.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using log4net;
using System.Text;
using Galtarix.PRINOLOR.ImportConnector.Config.Logging;
using System.IO;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;


namespace Galtarix.PRINOLOR.ImportConnector.Config.tcoss.Licensing
{
    class License
    {
        ///used for comparing encryption valid
        private static int _cryptComparison = 0;
        /// <summary>
        /// Goes into the &lt;L&gt; element in the single-argument and the user/password overloads;
        /// the other two overloads take that value as a parameter.
        /// </summary>
        private const int KC_CONNECTOR_LIC_ID = 3;
        /// <summary>
        /// Its UTF-8 bytes are pinned and passed as the key pointer to both Crypt routines, so
        /// Encrypt and Decrypt must get the same string for a round trip to match.
        /// </summary>
        private static string _key = "LICENSE-KEY-PLACEHOLDER-32-CHARS";

        /// <summary>
        /// Only its IsDebugEnabled flag is read here; trace text goes to a separate file, not
        /// through this logger.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(typeof(License));

        /// <summary>
        /// Turns each char into a one-character string and keeps the order; an empty array gives an
        /// empty result.
        /// </summary>
        internal static string[] ToStringArray(char[] charArray)
        {
            List<string> strings = new List<string>();
            foreach (char ch in charArray)
            {
                strings.Add(ch.ToString());
            }
            return strings.ToArray();
        }

        /// <summary>
        /// The format indices put argument 1 in &lt;L&gt; and arguments 2 and 3 in &lt;U&gt; and
        /// &lt;P&gt;, so the argument order differs from the tag order. The result is the Base64
        /// text of the encrypted buffer, as chars.
        /// </summary>
        internal static char[] GetLicenseElement(string function, string userName, string password)
        {
            string licenseSpecification = string.Format("<C><R>{0}</R><U>{2}</U><P>{3}</P><L>{1}</L></C>\0", function, KC_CONNECTOR_LIC_ID, userName, password);
            byte[] licenseData = Pad264bitBlock(Encoding.UTF8.GetBytes(licenseSpecification));
            // ToFileTime gives a long, so GetBytes yields exactly 8 bytes in machine byte order
            // and the padding leaves them unchanged; the stamp makes the encrypted output vary
            // with time.
            byte[] timestamp = Pad264bitBlock(System.BitConverter.GetBytes(System.DateTime.UtcNow.ToFileTime()));
            // The stamp comes first, then the record; both parts are multiples of 8, so the joined
            // buffer is too.
            List<byte> source = new List<byte>(timestamp);
            source.AddRange(licenseData);
            return Encrypt(source.ToArray(), _key).ToCharArray();
        }

        /// <summary>
        /// Same layout as the other overloads without user data, but it also decrypts its own
        /// result and compares it with the plain buffer, storing the outcome in _cryptComparison
        /// for writeLicenseTrace.
        /// </summary>
        internal static char[] GetLicenseElement(string function)
        {
            // This entry line reaches the file only if an earlier comparison left _cryptComparison
            // nonzero.
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "  " + function + "()   <-- entering   GetLicenseElement()");

            // For function "Open", the record "<C><R>Open</R><L>3</L></C>\0" is 27 UTF-8 bytes,
            // padded to 32; with the 8-byte stamp, the 40-byte buffer encrypts to 40 bytes, which
            // is 56 Base64 chars.
            string licenseSpecification = string.Format("<C><R>{0}</R><L>{1}</L></C>\0", function, KC_CONNECTOR_LIC_ID);
            byte[] licenseData = Pad264bitBlock(Encoding.UTF8.GetBytes(licenseSpecification));
            byte[] timestamp = Pad264bitBlock(System.BitConverter.GetBytes(System.DateTime.UtcNow.ToFileTime()));
            List<byte> source = new List<byte>(timestamp);
            source.AddRange(licenseData);
            
            string encryptedString = Encrypt(source.ToArray(), _key);
            // Undoes the Base64 step so that Decrypt receives the raw cipher bytes.
            byte[] base64Decoded = System.Convert.FromBase64String(encryptedString);            
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "  " + function + "() Text for error checking - " + encryptedString);
            
            string decryptedString = Decrypt(base64Decoded, _key);
            // Both sides have the same padded length and are read as UTF-8, trailing zeros
            // included; zero means the round trip matched, and it keeps writeLicenseTrace silent
            // until a later comparison differs.
            _cryptComparison = string.Compare(Encoding.UTF8.GetString(source.ToArray()), decryptedString);                         
            // Written only when the comparison just stored is nonzero and debug logging is on.
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "  " + function + "() Encryption-Decryption  is not successful");
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "  " + function + "() Text for error checking - " + encryptedString);
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "  " + function + "() --> exiting GetLicenseElement() ");

            return encryptedString.ToCharArray();
        }

        /// <summary>
        /// Adds one line to licenseTrace.log, in the directory of the brand's log file; it does
        /// nothing while _cryptComparison is 0 or debug logging is off.
        /// </summary>
        private static void writeLicenseTrace(string traceLine)
        {
            //if there is no error in compare then there is no need of writing license trace
            if (_cryptComparison != 0 && _logger.IsDebugEnabled)
            {
                // The file name is joined to the directory with a literal backslash.
                string licenseFile = string.Format(@"{0}\licenseTrace.log", Path.GetDirectoryName(BrandProviderRegistry.Instance().GetLogFilePath()));                

                if (!File.Exists(licenseFile))
                {
                    string text = traceLine + System.Environment.NewLine;
                    // Creates the file with the first line; later lines go through AppendAllText
                    // below.
                    File.WriteAllText(licenseFile, text);
                    return;
                }
                string text2 = traceLine + System.Environment.NewLine;
                File.AppendAllText(licenseFile, text2);
            }
        }


        /// <summary>
        /// Like the single-argument form, but with no round-trip check, and the &lt;L&gt; value
        /// comes from code instead of the fixed connector ID.
        /// </summary>
        internal static char[] GetLicenseElement(string function, int code)
        {
            string licenseSpecification = string.Format("<C><R>{0}</R><L>{1}</L></C>\0", function, code);
            byte[] licenseData = Pad264bitBlock(Encoding.UTF8.GetBytes(licenseSpecification));
            byte[] timestamp = Pad264bitBlock(System.BitConverter.GetBytes(System.DateTime.UtcNow.ToFileTime()));
            List<byte> source = new List<byte>(timestamp);
            source.AddRange(licenseData);
            return Encrypt(source.ToArray(), _key).ToCharArray();
        }

        /// <summary>
        /// User/password variant where the caller supplies the &lt;L&gt; value as licenseBits.
        /// </summary>
        internal static char[] GetLicenseElement(string function, string userName, string password, int licenseBits)
        {
            string licenseSpecification = string.Format("<C><R>{0}</R><U>{2}</U><P>{3}</P><L>{1}</L></C>\0", function, licenseBits, userName, password);
            byte[] licenseData = Pad264bitBlock(Encoding.UTF8.GetBytes(licenseSpecification));
            byte[] timestamp = Pad264bitBlock(System.BitConverter.GetBytes(System.DateTime.UtcNow.ToFileTime()));
            List<byte> source = new List<byte>(timestamp);
            source.AddRange(licenseData);
            return Encrypt(source.ToArray(), _key).ToCharArray();
        }

        /// <summary>
        /// Takes raw cipher bytes, not Base64, decrypts them into an output of the same padded
        /// length and returns that output read as UTF-8, trailing zero padding included.
        /// </summary>
        private static unsafe string Decrypt(byte[] input, string encrKey)
        {
            input = Pad264bitBlock(input);
            byte[] output = new byte[input.Length];
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Creating GCHandle for pinning request");
            // Pinning stops the GC from moving the arrays while Crypt works on raw pointers; each
            // handle is freed after the call.
            System.Runtime.InteropServices.GCHandle pinnedRequest = System.Runtime.InteropServices.GCHandle.Alloc(input, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.IntPtr requestPtr = pinnedRequest.AddrOfPinnedObject();
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Pinned GCHandle -  " + requestPtr.ToString());

            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Creating GCHandle for pinning output");
            System.Runtime.InteropServices.GCHandle pinnedOutput = System.Runtime.InteropServices.GCHandle.Alloc(output, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.IntPtr outputPtr = pinnedOutput.AddrOfPinnedObject();
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Pinned GCHandle -  " + outputPtr.ToString());

            byte[] key = Encoding.UTF8.GetBytes(encrKey);
            
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Creating GCHandle for pinning key");
            System.Runtime.InteropServices.GCHandle pinnedKey = System.Runtime.InteropServices.GCHandle.Alloc(key, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.IntPtr keyPtr = pinnedKey.AddrOfPinnedObject();
            writeLicenseTrace( DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + keyPtr.ToString());

            // If any address is not positive, the Crypt call is skipped and the output stays all
            // zero bytes.
            if ((long)requestPtr > 0 && (long)outputPtr > 0 && (long)keyPtr > 0)
            {
                Crypt crypt = new Crypt();
                writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   <-- Decrypting");
                crypt.XteaCbcDecr(requestPtr.ToPointer(), outputPtr.ToPointer(), input.Length, keyPtr.ToPointer());
            }

            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Freeing GCHandles");
            pinnedRequest.Free();
            pinnedOutput.Free();
            pinnedKey.Free();

            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Decryption --> Returning Output param ");
            return Encoding.UTF8.GetString(output);
        }

        /// <summary>
        /// Mirror of Decrypt: it runs XteaCbcEncr into an output of the same length and returns it
        /// as Base64, which GetLicenseElement hands back as chars.
        /// </summary>
        private static unsafe string Encrypt(byte[] input, string encrKey)
        {
            // XTEA works on 64-bit blocks, so the length given to Crypt must be a multiple of 8;
            // the buffers from the GetLicenseElement overloads already are, so here it changes
            // nothing.
            input = Pad264bitBlock(input);
            byte[] output = new byte[input.Length];
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Creating GCHandle for pinning request");
            System.Runtime.InteropServices.GCHandle pinnedRequest = System.Runtime.InteropServices.GCHandle.Alloc(input, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.IntPtr requestPtr = pinnedRequest.AddrOfPinnedObject();
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Pinned GCHandle -  " + requestPtr.ToString());

            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Creating GCHandle for pinning output");
            System.Runtime.InteropServices.GCHandle pinnedOutput = System.Runtime.InteropServices.GCHandle.Alloc(output, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.IntPtr outputPtr = pinnedOutput.AddrOfPinnedObject();
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Pinned GCHandle -  " + outputPtr.ToString());
            
            byte[] key = Encoding.UTF8.GetBytes(encrKey);

            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Creating GCHandle for pinning key");
            System.Runtime.InteropServices.GCHandle pinnedKey = System.Runtime.InteropServices.GCHandle.Alloc(key, System.Runtime.InteropServices.GCHandleType.Pinned);
            System.IntPtr keyPtr = pinnedKey.AddrOfPinnedObject();
            writeLicenseTrace( DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + keyPtr.ToString());

            if ((long)requestPtr > 0 && (long)outputPtr > 0 && (long)keyPtr > 0)
            {
                Crypt crypt = new Crypt();
                writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   <-- Encrypting");
                crypt.XteaCbcEncr(requestPtr.ToPointer(), outputPtr.ToPointer(), input.Length, keyPtr.ToPointer());
            }

            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "   Freeing GCHandles");
            pinnedRequest.Free();
            pinnedOutput.Free();
            pinnedKey.Free();

            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +  "  Encryption --> Returning Output param");
            return System.Convert.ToBase64String(output);
        }

        /// <summary>
        /// Appends zero bytes until the length is a multiple of 8: 27 bytes become 32, 24 stay 24,
        /// and an empty array stays empty.
        /// </summary>
        private static byte[] Pad264bitBlock(byte[] content)
        {
            List<byte> bytes = new List<byte>(content);
            while (bytes.Count % 8 != 0) 
            {
                bytes.Add(0);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Strips trailing zero bytes, which removes the padding and the record's \0 terminator. An
        /// empty or all-zero array drives the index to -1, and the indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static byte[] PadFrom64bitBlock(byte[] content)
        {
            List<byte> bytes = new List<byte>(content);
            int i = bytes.Count - 1;
            while (bytes[i] == 0)
            {
                bytes.RemoveAt(i--);
            }
            return bytes.ToArray();
        }
    }
}
