/*
 * Recovers a field from a license string: Base64 text is decoded to further Base64, whose bytes
 * are zero-padded to 8-byte blocks, decrypted through Crypt.XteaCbcDecr with the UTF-8 bytes of
 * _key, stripped of trailing zeros and split. Arrays are pinned with GCHandles so raw pointers can
 * be handed to Crypt, and optional trace lines record each step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Galtarix.Common.DORVOLINLog;

namespace ObreVel.CryptoEncryption
{
    class Decryption
    {
        static string _key = "DECRYPTION_KEY_PLACEHOLDER";
        /// <summary>
        /// Returns the second field after splitting on U+0001, so plaintext lacking that separator
        /// throws IndexOutOfRangeException.
        /// </summary>
        internal static string Decrypt(string input)
        {
            var fromBase64 = System.Convert.FromBase64String(input);
            var output = Decrypt(System.Convert.FromBase64String(Encoding.UTF8.GetString(fromBase64)), _key);
            // The round trip through a string lets PadFrom64bitBlock strip the zero bytes added as
            // padding.
            output = Encoding.UTF8.GetString(PadFrom64bitBlock(Encoding.UTF8.GetBytes(output)));
            return output.Split('\u0001')[1];
        }
        private static unsafe string Decrypt(byte[] input, string encrKey)
        {
            // Padding means no partial final block is skipped by XteaCbcDecr; output matches the
            // padded length.
            input = Pad264bitBlock(input);
            byte[] output = new byte[input.Length];
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Creating GCHandle for pinning request");
            GCHandle ghRequest = GCHandle.Alloc(input, GCHandleType.Pinned);
            IntPtr pInput = ghRequest.AddrOfPinnedObject();
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + pInput.ToString());
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Creating GCHandle for pinning output");
            GCHandle ghOutput = GCHandle.Alloc(output, GCHandleType.Pinned);
            IntPtr pOutput = ghOutput.AddrOfPinnedObject();
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + pOutput.ToString());
            byte[] convEncrKey = Encoding.UTF8.GetBytes(encrKey);
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Creating GCHandle for pinning key");
            GCHandle ghKey = GCHandle.Alloc(convEncrKey, GCHandleType.Pinned);
            IntPtr pKey = ghKey.AddrOfPinnedObject();
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Pinned GCHandle -  " + pKey.ToString());

            // Decryption runs only when all three pinned addresses are positive; otherwise output
            // stays all zeros.
            if (pInput.ToInt64() > 0 && pOutput.ToInt64() > 0 && pKey.ToInt64() > 0)
            {
                Crypt crypt = new Crypt();
                writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   <-- Decrypting");
                crypt.XteaCbcDecr(pInput.ToPointer(), pOutput.ToPointer(), input.Length, pKey.ToPointer());
            }
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Freeing GCHandles");
            ghRequest.Free();
            ghOutput.Free();
            ghKey.Free();
            writeLicenseTrace(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "   Decryption --> Returning Output param ");

            return Encoding.UTF8.GetString(output);
        }
        /// <summary>
        /// Appends zero bytes until the length is a multiple of 8, e.g. 13 bytes become 16; empty
        /// input stays empty.
        /// </summary>
        private static byte[] Pad264bitBlock(byte[] content)
        {
            var bytes = new List<byte>(content);
            while (bytes.Count % 8 != 0)
            {
                bytes.Add(0);
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// Removes trailing zero bytes; an empty or all-zero array drives the index to -1 and
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private static byte[] PadFrom64bitBlock(byte[] content)
        {
            var bytes = new List<byte>(content);
            var index = bytes.Count - 1;
            while(bytes[index] == 0)
            {
                bytes.RemoveAt(index--);
            }

            return bytes.ToArray();
        }

        private static int _cryptComparison = 0;
        /// <summary>
        /// Writes only when _cryptComparison is nonzero and debug logging is on, to
        /// licenseTrace.log in the parent of the common application data folder, creating it on
        /// first write.
        /// </summary>
        private static void writeLicenseTrace(string traceLine)
        {
            if (_cryptComparison != 0 && Logger.GetLoggerInstance(typeof(Decryption)).IsDebugEnabled)
            {
                string logFilePath = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) + "\\licenseTrace.log";
                if (!File.Exists(logFilePath))
                {
                    string createText = traceLine + Environment.NewLine;
                    File.WriteAllText(logFilePath, createText);
                }
                else
                {
                    string appendText = traceLine + Environment.NewLine;
                    File.AppendAllText(logFilePath, appendText);
                }
            }
        }
    }
}
