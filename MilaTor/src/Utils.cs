using System;
using System.Runtime.InteropServices;
using System.Security;

namespace MilaTor
{
    public static class Utils
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static string SecureStringToString(SecureString value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }

        /// <summary>
        /// The message of the exception followed by the messages of its inner exceptions.
        /// </summary>
        public static string AggregateMessages(Exception ex)
        {
            string msg = ex.Message;
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
            {
                msg += " " + inner.Message;
            }
            return msg;
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC; local times are converted to UTC first.
        /// </summary>
        public static double ToEpoch(DateTime time)
        {
            return (time.ToUniversalTime() - Epoch).TotalSeconds;
        }

        public static DateTime FromEpoch(long seconds)
        {
            return Epoch.AddSeconds(seconds);
        }
    }
}
