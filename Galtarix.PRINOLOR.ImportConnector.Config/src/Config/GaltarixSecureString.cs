/*
 * Holds text in a private char array that is overwritten with zeros before it is dropped or
 * replaced, rather than in an immutable string. Appending allocates a new array of the combined
 * length, copies both parts into it and zeroes the old array. Readers can get a copy with
 * ToCharArray, take over the array itself with ToCharArrayAndClear, or get a string with
 * ToStringAndClear, which zeroes the array. The finalizer clears whatever is still held.
 */
using System;


namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class GaltarixSecureString
    {
        /// <summary>
        /// Shared zero-length sentinel. SecureClear skips arrays of length 0, so this shared
        /// instance is never written to.
        /// </summary>
        private static char[] EmptyStringArray = new char[0] { };
        private char[] arr_CharString = EmptyStringArray;

        public GaltarixSecureString()
        {
        }

        public GaltarixSecureString(string str)
        {
            AppendString(str);
        }

        public GaltarixSecureString(char[] arr_Char)
        {
            AppendString(arr_Char);
        }

        public void SetString(char[] arr_Char)
        {
            SecureClear();

            AppendString(arr_Char);
        }

        /// <summary>
        /// Returns an independent copy. The caller has to clear it, because clearing this object
        /// does not touch the copy.
        /// </summary>
        public void ToCharArray(out char[] arr_Char)
        {
            arr_Char = new char[arr_CharString.Length];

            Array.Copy(arr_CharString, arr_Char, arr_CharString.Length);
        }

        /// <summary>
        /// Hands out the internal array itself, with no copy and no clear. This object then drops
        /// its reference, so the caller alone owns that storage after the call.
        /// </summary>
        public void ToCharArrayAndClear(out char[] arr_Char)
        {
            arr_Char = arr_CharString;
            arr_CharString = EmptyStringArray;
        }

        public string ToStringAndClear()
        {
            string str = new string(arr_CharString);
            SecureClear();

            return str;
        }

        public int GetLength()
        {
            return arr_CharString.Length;
        }

        /// <summary>
        /// Null or empty input changes nothing. Appending "cd" to "ab" builds a new 4-char array
        /// "abcd" and zeroes the old 2-char array. The input array is copied, never kept.
        /// </summary>
        public void AppendString(char[] arr)
        {
            if (arr != null && arr.Length != 0)
            {
                if (arr_CharString.Length == 0)
                {
                    arr_CharString = new char[arr.Length];

                    Array.Copy(arr, arr_CharString, arr.Length);
                }
                else
                {
                    char[] oldString = arr_CharString;

                    arr_CharString = new char[oldString.Length + arr.Length];

                    Array.Copy(oldString, arr_CharString, oldString.Length);
                    Array.Copy(arr, 0, arr_CharString, oldString.Length, arr.Length);

                    Array.Clear(oldString, 0, oldString.Length);
                }
            }
        }

        /// <summary>
        /// Reads the other instance's private array directly. If the same instance is passed with
        /// clear_source true, it first appends to itself and then clears everything.
        /// </summary>
        public void AppendGaltarixSecureString(GaltarixSecureString secureString, bool clear_source)
        {
            AppendString(secureString.arr_CharString);

            if (clear_source)
            {
                secureString.SecureClear();
            }
        }

        public void AppendString(string sText)
        {
            if (!string.IsNullOrEmpty(sText))
            {
                char[] arr = sText.ToCharArray();
                AppendString(arr);
            }
        }

        public void SecureClear()
        {
            if (arr_CharString.Length != 0)
            {
                Array.Clear(arr_CharString, 0, arr_CharString.Length);

                arr_CharString = EmptyStringArray;
            }
        }

        ~GaltarixSecureString()
        {
            SecureClear();
        }
    }
}
