using System;
using System.Threading.Tasks;

namespace TelraTec.Client
{
    /// <summary>
    /// Runs an asynchronous call again when it throws, up to a number of attempts in all.
    /// </summary>
    public static class CxRetry
    {
        /// <summary>
        /// Returns the first result that comes back without an exception; when every one of the
        /// <paramref name="times"/> attempts throws, the last exception is rethrown.
        /// </summary>
        public static async Task<T> Execute<T>(Func<Task<T>> func, int times)
        {
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    return await func();
                }
                catch (Exception) when (attempt < times)
                {
                }
            }
        }
    }
}
