using System;
using System.Text;
using System.Security;

namespace Galtarix.Security {

    /// <summary>
    /// Sizes are given in bytes and in 32-bit words; the word counts divide by 4, so 32 bytes give
    /// 8 words and 64 bytes give 16 words.
    /// </summary>
    public static class Constants {
        public const int TCLIB_CAUTH_KEY_BYTES = 32;
        public const int TCLIB_CAUTH_KEY_SIZE4 = TCLIB_CAUTH_KEY_BYTES / 4;
        public const int TCLIB_CAUTH_BLK_BYTES = 64;
        public const int TCLIB_CAUTH_BLK_SIZE4 = TCLIB_CAUTH_BLK_BYTES / 4;
        /// <summary>
        /// Passed as the flags argument of tcLibHelper1. Only the low byte of that call's result is
        /// used, as the round count.
        /// </summary>
        public const int TCLIB_CAUTH_ALG_FEISTEL = 0x100;
    }

    // tclib32.dll exports
    public static class Tclib32 {
        /// <summary>
        /// The entry points are bound by ordinal-style export names, so the managed names here are
        /// only local aliases. The signatures must match the native exports exactly.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("tclib32.dll", EntryPoint = "tcLibHelper1")]
        public static extern int tcLibHelper1(Int32 cauth_flags, UInt32[] p_cauth_sess_key, UInt32 key_buf_bytes);

        /// <summary>
        /// The caller must size s_encr_out from GetEncryptionBufSizeW with the same input and
        /// flags, and pass that size as out_buffer_size.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("tclib32.dll", EntryPoint = "tcLibHelper4", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int EncryptStringExW(
            string s_path,
            string s_decr_in,
            StringBuilder s_encr_out,
            UInt32 out_buffer_size,
            UInt32[] cauth_blk,
            UInt32 cauth_blk_size,
            Int32 enc_flags,
            Int32 read_res_flags);

        /// <summary>
        /// The caller must size s_decr_out from GetDecryptionBufSizeW with the same input and
        /// flags. The output is zero-terminated inside the buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("tclib32.dll", EntryPoint = "tcLibHelper5", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int DecryptStringExW(
            string s_path,
            string s_encr_in,
            Char[] s_decr_out,
            UInt32 out_buffer_size,
            UInt32[] cauth_blk,
            UInt32 cauth_blk_size,
            Int32 enc_flags);

        [System.Runtime.InteropServices.DllImport("tclib32.dll", EntryPoint = "tcLibHelper6", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern UInt32 GetEncryptionBufSizeW(
            string s_decr_in,
            Int32 enc_flags);

        [System.Runtime.InteropServices.DllImport("tclib32.dll", EntryPoint = "tcLibHelper7", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern UInt32 GetDecryptionBufSizeW(
            string s_encr_in,
            Int32 enc_flags);

    }

    /// <summary>
    /// Holds one process-wide authentication block shared by all calls. None of this state is
    /// synchronised.
    /// </summary>
    public class Encryption {

        // keep Capture's client authentication block alive for all conversion API's (if existent)
        static UInt32[] M_cauth_blk = new UInt32[Constants.TCLIB_CAUTH_BLK_SIZE4];

        /// <summary>
        /// Set only after ClientAuthentication has replaced M_cauth_blk, so the block is built once
        /// per process.
        /// </summary>
        static bool M_cauth_set = false;

        // bit flags for conversion functions
        [Flags]
        public enum ConvFlags {
            READ_STD = 0x1,
            READ_STD_W = 0x2,
            READ_BF = 0x4,
            NO_AES = 0x8,
            NO_UPGRADE = 0x10,
            CREATE_DEF = 0x20,
            EMPTY_VALUE = 0x40,
            SHORT_CIPHER = 0x80,
            WRITE_NEVER = 0x100,
            WRITE_AMBIG = 0x200,
            SHORT_PREFIX = 0x400,
            DETECT_PREFIX = 0x800,
        }

        // bit flags for conversion functions, returned from S_res_flags
        [Flags]
        public enum ResultFlags {
            /// <summary>
            /// Callers test these as bits. A return of 0 means no flag was raised.
            /// </summary>
            ERROR = 0x1,
            WRITE_PREVENTED = 0x2,
            AMBIGUOUS = 0x4,
            FALLBACK_TO_COMMON = 0x10,
            FALLBACK_TO_HKLM = 0x20,
            FALLBACK_TO_DEFAULT = 0x100,
        }

        // encrypt input string, f.e. before writing to f.e. registry
        public static ResultFlags EncryptString(string s_decrypted,
                                                out string s_encrypted,
                                                ConvFlags flags = ConvFlags.SHORT_PREFIX) {
            // Must run before any native conversion call, because those calls receive M_cauth_blk.
            ClientAuthentication();
            // The size depends on both the input and the flags, so the same flags must reach
            // EncryptStringExW.
            uint buf_size = Tclib32.GetEncryptionBufSizeW(s_decrypted, (int)flags);
            StringBuilder encBuf = new StringBuilder((Int32)buf_size);
            // The block size is passed in bytes (64), not in words (16).
            var ret = (ResultFlags)Tclib32.EncryptStringExW("",
                                                              s_decrypted,
                                                              encBuf,
                                                              buf_size,
                                                              M_cauth_blk,
                                                              Constants.TCLIB_CAUTH_BLK_BYTES,
                                                              (int)flags,
                                                              0);
            s_encrypted = encBuf.ToString();
            return ret;
        }

        // decrypt input string, f.e. after reading from f.e. registry
        public static ResultFlags DecryptAsCharArray(string s_encrypted,
                                                     out Char[] arr_decrypted,
                                                     ConvFlags flags = ConvFlags.SHORT_PREFIX) {
            ClientAuthentication();
            // The buffer is sized by the library for this input and these flags. A size of 0 gives
            // an empty array and an empty result.
            uint buf_size = Tclib32.GetDecryptionBufSizeW(s_encrypted, (int)flags);
            Char[] decBuf = new Char[buf_size];
            // The result flags are returned but not checked here. On failure the buffer may be
            // left all zero, which yields an empty result.
            var ret = (ResultFlags)Tclib32.DecryptStringExW("",
                                                            s_encrypted,
                                                            decBuf,
                                                            buf_size,
                                                            M_cauth_blk,
                                                            Constants.TCLIB_CAUTH_BLK_BYTES,
                                                            (int)flags);
            // find the end of the string by zero terminator
            int index = 0;
            // Stops at the first zero or at the end of the buffer, so a missing terminator still
            // cannot run past the array.
            for(; index < buf_size && decBuf[index] != 0; index++) {
                // no action
            }
            arr_decrypted = new Char[index];

            Array.Copy(decBuf, arr_decrypted, index);
            // Wipes the native output buffer so the plaintext remains only in the trimmed copy,
            // which the caller owns.
            Array.Clear(decBuf, 0, decBuf.Length);
            return ret;
        }

        /// <summary>
        /// The plaintext is copied char by char into the SecureString, and the temporary array is
        /// then cleared.
        /// </summary>
        public static ResultFlags DecryptAsSecureString(string s_encrypted,
                                                       out SecureString s_decrypted,
                                                       ConvFlags flags = ConvFlags.SHORT_PREFIX) {
            ResultFlags ret = DecryptAsCharArray(s_encrypted, out Char[] arrt_decrypted, flags);
            s_decrypted = new SecureString();
            for(int i = 0; i < arrt_decrypted.Length; i++) {
                s_decrypted.AppendChar(arrt_decrypted[i]);
            }
            Array.Clear(arrt_decrypted, 0, arrt_decrypted.Length);
            return ret;
        }

        /// <summary>
        /// The returned string is immutable and cannot be wiped. Only the intermediate array is
        /// cleared.
        /// </summary>
        public static ResultFlags DecryptAsString(string s_encrypted,
                                                out string s_decrypted,
                                                ConvFlags flags = ConvFlags.SHORT_PREFIX) {
            ResultFlags ret = DecryptAsCharArray(s_encrypted, out Char[] arrt_decrypted, flags);
            s_decrypted = new String(arrt_decrypted);
            Array.Clear(arrt_decrypted, 0, arrt_decrypted.Length);
            return ret;
        }

        // guard function to ensure authentication
        public static void ClientAuthentication() {
            // Not thread-safe: two concurrent first calls can both build the block. Both would
            // write an equivalent result.
            if(!M_cauth_set) {
                uint[] session_key = new uint[Constants.TCLIB_CAUTH_KEY_SIZE4];
                // client authentication block: placeholder values, supply the real block here
                uint[] cauth_blk = new uint[Constants.TCLIB_CAUTH_BLK_SIZE4];
                // The native call fills session_key with 8 words. Masking to the low byte caps
                // rounds at 0..255.
                int rounds = Tclib32.tcLibHelper1(Constants.TCLIB_CAUTH_ALG_FEISTEL, session_key, Constants.TCLIB_CAUTH_KEY_BYTES) & 0xFF;
                EncryptCauth(cauth_blk, session_key, rounds);
                // Published before the flag is set, so a set flag always implies a mixed block.
                M_cauth_blk = cauth_blk;

                M_cauth_set = true;
            }
        }

        // mixes the authentication block with the session key
        static void EncryptCauth(uint[] data, uint[] key, int rounds) {
            // In-place mixing over the 16-word block. Each word takes in the previous word,
            // wrapping from the last word on the first step, plus a running sum and a key word.
            UInt32 hashsum = 0;
            const UInt32 phsum = 0x9E3779B9; // a.k.a. DELTA symbol

            while(rounds-- > 0) {
                hashsum += phsum;
                UInt32 last_val = data[Constants.TCLIB_CAUTH_BLK_SIZE4 - 1];
                for(int vidx = 0; vidx < Constants.TCLIB_CAUTH_BLK_SIZE4; vidx++) {
                    // The key index is masked with KEY_SIZE4 - 1 (7), which relies on the key word
                    // count being a power of two. The uint arithmetic wraps by design.
                    last_val = data[vidx] += ((last_val << 4 ^ last_val >> 5) + last_val) ^ (hashsum + key[(hashsum + (uint)vidx) & (Constants.TCLIB_CAUTH_KEY_SIZE4 - 1)]);
                }
            }
        }


    }
}
