using PacketParser.Entities;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace ClientHub
{
    
    /// <summary>
    /// Provides Support for Async function calls that attempts a retry on fault. 
    /// </summary>
    public static class AsyncHelpers
    {
        
        /// <summary>
        /// Attempts the specified function the specified times.  Waits 100 ms between tries.
        /// </summary>
        public static async Task<T> RetryOnFault<T>(Func<Task<T>> function, int maxTries)
        {
            // Disposed on every exit, including rethrown exceptions.
            using var m = new PerfMonitor();
            try
            {
                for (var i = 0; i < maxTries; i++)
                {
                    try
                    {
                        return await function().ConfigureAwait(false);
                    }
                    catch
                    {
                        // throw if error on last call otherwise allow for loop to execute again.
                        if (i == maxTries - 1)
                            throw;
                        else
                            await Task.Delay(100);
                    }
                }
                // Reached only when maxTries is zero or negative, because the loop then never
                // calls the function; the caller gets default.
                return default;
            }
            catch (Exception e)
            {
                // Logs the exception from the last attempt and rethrows it.
                WebErrorLog.ErrorLogInstance.StartLog(e, "", nameof(RetryOnFault), SourcePath(), 29);
                throw;
            }
        }
        /// <summary>
        /// Attempts the specified function the specified times.  Waits 100 ms between tries. Returns default value if Cancellation token was triggered, such as in the case of when the client had disconnected.
        /// </summary>
        public static async Task<T> RetryOnFault<T>(Func<Task<T>> function, int maxTries, CancellationToken token)
        {
            using var m = new PerfMonitor();
            try
            {
                // The token is checked before each attempt, so an attempt already running is not
                // interrupted by it.
                for (var i = 0; i < maxTries; i++)
                {
                    // if the client disconnected we can unintentially bypass this as it was retried when it shouldnt be due to a thread scheduling occurring after the cancellation handling.
                    if (token.IsCancellationRequested)
                        return default;

                    try
                    {
                        return await function().ConfigureAwait(false);
                    }
                    catch
                    {
                        // throw if error on last call otherwise allow for loop to execute again.
                        if (i == maxTries - 1)
                            throw;
                        else
                        {
                            try
                            {
                                await Task.Delay(100, token);
                            }
                            catch (OperationCanceledException) when (token.IsCancellationRequested)
                            {
                                return default;
                            }
                        }
                    }
                }
                // Reached only when maxTries is zero or negative.
                return default;
            }
            catch(Exception e)
            {
                // Logs the exception from the last attempt and rethrows it.
                WebErrorLog.ErrorLogInstance.StartLog(e, "", nameof(RetryOnFault), SourcePath(), 57);
                throw;
            }
            
        }

        /// <summary>
        /// CallerFilePath is filled in at compile time with the path of this source file, since the
        /// only calls are here.
        /// </summary>
        private static string SourcePath([CallerFilePath] string path = "") => path;
    }
}
