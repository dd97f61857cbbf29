using System;
using System.Collections.Generic;
using System.Threading;

namespace Galtarix.PRINOLOR.ImportConnector.Messages.Locking
{
    /// <summary>
    /// Helper class for retrying operations in case of unility.
    /// </summary>
    public static class RetryHelper
    {
        /// <summary>
        /// Invokes the specified action, retrying on failure.
        /// </summary>
        /// <param name="action">The action to invoke.</param>
        /// <param name="retryInterval">The interval between subsequent attempts.</param>
        /// <param name="retryCount">The number of attempts to make.</param>
        public static void Do(Action action, TimeSpan retryInterval, int retryCount = 3)
        {
            // The action is wrapped to return null, so the generic overload holds the only retry
            // logic.
            Do(() =>
            {
                action.Invoke();
                return null as object;
            }, retryInterval, retryCount);
        }

        /// <summary>
        /// Invokes the specified action, retrying on failure.
        /// </summary>
        /// <typeparam name="T">Type of action's return value.</typeparam>
        /// <param name="action">The action to invoke.</param>
        /// <param name="retryInterval">The interval between subsequent attempts.</param>
        /// <param name="retryCount">The number of attempts to make.</param>
        /// <returns>The result of the action.</returns>
        public static T Do<T>(Func<T> action, TimeSpan retryInterval, int retryCount = 3)
        {
            // Catch all exceptions in this list and keep retrying until retryCount is reached.
            var exceptions = new List<Exception>();
            // retryCount is the total number of attempts, not the number of retries; zero or a
            // negative count makes no attempt and throws an empty AggregateException.
            for (int retry = 0; retry < retryCount; retry++)
            {
                try
                {
                    // Wait before trying again.
                    if (retry > 0)
                    {
                        // There is no delay before the first attempt, so n attempts wait n-1
                        // intervals; with the default of 3, that is two sleeps.
                        Thread.Sleep(retryInterval);
                    }

                    // Perform the operation.
                    return action();
                }
                catch (Exception ex)
                {
                    // Exception has occured so try again on next iteration.
                    exceptions.Add(ex);
                }
            }

            // Maximum retry count is reached so throw an exception.
            throw new AggregateException(exceptions);
        }
    }
}
