/*
 * Declares managed P/Invoke bindings into the native tclib32.dll for string encryption,
 * decryption, buffer sizing and a session-key call.
 */
using System.Text;
using System.Runtime.InteropServices;
namespace Galtarix.Security {
    static class Tclib32 {
        /// <summary>
        /// Each managed name is bound to an exported tcLibHelperN symbol through EntryPoint, so a
        /// wrong EntryPoint fails only when that method is first called.
        /// </summary>
        [DllImport("tclib32.dll", EntryPoint = "tcLibHelper1")]
        public static extern int tcLibHelper1(int cauth_flags, uint[] p_cauth_sess_key, uint key_buf_bytes);
        /// <summary>
        /// CharSet.Unicode marshals the strings as UTF-16, and the native code writes the encrypted
        /// text into the caller's StringBuilder, whose size is passed as out_buffer_size.
        /// </summary>
        [DllImport("tclib32.dll", CharSet = CharSet.Unicode, EntryPoint = "tcLibHelper4")]
        public static extern int EncryptStringExW(string s_path, string s_decr_in, StringBuilder s_encr_out, uint out_buffer_size, uint[] cauth_blk, uint cauth_blk_size, int enc_flags, int read_res_flags);
        /// <summary>
        /// Decrypted text is written into a caller-allocated char array instead of a StringBuilder.
        /// </summary>
        [DllImport("tclib32.dll", CharSet = CharSet.Unicode, EntryPoint = "tcLibHelper5")]
        public static extern int DecryptStringExW(string s_path, string s_encr_in, char[] s_decr_out, uint out_buffer_size, uint[] cauth_blk, uint cauth_blk_size, int enc_flags);
        [DllImport("tclib32.dll", CharSet = CharSet.Unicode, EntryPoint = "tcLibHelper6")]
        public static extern uint GetEncryptionBufSizeW(string s_decr_in, int enc_flags);
        [DllImport("tclib32.dll", CharSet = CharSet.Unicode, EntryPoint = "tcLibHelper7")]
        public static extern uint GetDecryptionBufSizeW(string s_encr_in, int enc_flags);
    }    // class Tclib32
}    // namespace Galtarix.Security
