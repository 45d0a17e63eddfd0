/*
 * Appends error reports to an hourly text file in the app's external-storage Exception folder.
 * Reports come from three entry points: the WebErrorLog event handler, an Exception extension
 * method and a plain-message overload. All three share one semaphore, so their writes never
 * interleave. Each one swallows any failure inside its try, so logging does not raise a new
 * exception.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.Entities;

namespace IXRIVAN
{
    public static class ExceptionFileWriter
    {
        /// <summary>
        /// Written before every entry, so entries stay apart in the shared file.
        /// </summary>
        private const string NewLine = "\r\n************************\r\n";
        private static SemaphoreSlim _semaphore { get; set; } = new SemaphoreSlim(1, 1);

        private static string FilePath
        {
            get
            {
                // Year, month, day and hour are unpadded, and a new file starts each hour; the
                // path is rebuilt on every access.
                string fileName = $"Fatal_{DateTime.Now.Year}_{DateTime.Now.Month}_{DateTime.Now.Day}_{DateTime.Now.Hour}.txt";
                var filePath = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Android/Data/Pelvolor.Hesabyar/files/Exception");

                if (Directory.Exists(filePath))
                {
                    filePath = Path.Combine(filePath, fileName);
                    return filePath;
                }
                else
                {
                    // CreateDirectory creates any missing parent folders and returns the directory
                    // it made.
                    filePath = Path.Combine(Directory.CreateDirectory(filePath).FullName, fileName);
                    return filePath;
                }
            }
        }

        public static void HandleExceptions()
        {
            // Removing before adding leaves exactly one subscription, however often this is
            // called.
            WebErrorLog.ErrorLogInstance.OnExceptionHandle -= ErrorLogInstance_OnExceptionHandle;
            WebErrorLog.ErrorLogInstance.OnExceptionHandle += ErrorLogInstance_OnExceptionHandle;
        }

        private static async Task ErrorLogInstance_OnExceptionHandle(object sender, WebErrorLog e)
        {
            try
            {
                await _semaphore.WaitAsync();

                // The 1/, 2/ and 3/ tags after the separator show which of the three methods wrote
                // the entry.
                string exMessage = $"{NewLine}1/Time: {DateTime.Now}\r\n{PacketParser.Json.ToStringJson(e, Newtonsoft.Json.Formatting.Indented)}";

                if (!File.Exists(FilePath))
                    File.WriteAllText(FilePath, exMessage);
                else
                    File.AppendAllText(FilePath, exMessage);

            }
            catch { }
            finally { _semaphore.Release(); }
        }

        public static async Task ToLogUnhandledException(this Exception exception)
        {
            try
            {
                await _semaphore.WaitAsync();

                var exMessage = $"{NewLine}2/Time: {DateTime.Now}\r\nError: Unhandled Exception\r\n{PacketParser.Json.ToStringJson(exception, Newtonsoft.Json.Formatting.Indented)}\n\n";
                // The inner exception's ToString output is appended after the serialized
                // exception, or nothing when there is none.
                exMessage += exception.InnerException?.ToString();

                if (!File.Exists(FilePath))
                    File.WriteAllText(FilePath, exMessage);
                else
                    File.AppendAllText(FilePath, exMessage);
            }
            catch { }
            finally { _semaphore.Release(); }
        }

        public static async Task ToLogUnhandledException(string message)
        {
            try
            {
                await _semaphore.WaitAsync();

                var exMessage = $"{NewLine}3/Time: {DateTime.Now}\r\nError: Unhandled Exception\r\n{message}\n\n";

                if (!File.Exists(FilePath))
                    File.WriteAllText(FilePath, exMessage);
                else
                    File.AppendAllText(FilePath, exMessage);
            }
            catch { }
            finally { _semaphore.Release(); }
        }
    }
}
