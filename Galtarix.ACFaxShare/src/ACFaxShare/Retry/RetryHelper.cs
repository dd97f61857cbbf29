using System;
using System.Collections.Generic;
using System.Threading;

namespace Galtarix.ACFaxShare.Retry
{
    /// <summary>
    /// Retries an operation that may fail for a while, such as opening a file another process
    /// is writing.
    /// </summary>
    internal static class RetryHelper
    {
        /// <summary>
        /// Makes up to retryCount attempts, waiting retryInterval between them. The first attempt
        /// does not wait. When every attempt fails, their exceptions are thrown together.
        /// </summary>
        public static T Do<T>(Func<T> action, TimeSpan retryInterval, int retryCount = 3)
        {
            var exceptions = new List<Exception>();
            for (int retry = 0; retry < retryCount; retry++)
            {
                try
                {
                    if (retry > 0)
                    {
                        Thread.Sleep(retryInterval);
                    }
                    return action();
                }
                catch (Exception ex)
                {
                    exceptions.Add(ex);
                }
            }
            throw new AggregateException(exceptions);
        }
    }
}
