using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    /// <summary>
    /// One logged error, and the shared logger that creates them: StartLog fills a record from the
    /// exception and the caller's place and hands it to the OnExceptionHandle subscribers (for
    /// example the file writer of the app or the error-log sender).
    /// </summary>
    public class WebErrorLog : IErrorHandler, IHasGuid
    {
        public static WebErrorLog ErrorLogInstance { get; } = new WebErrorLog();

        public event Func<object, WebErrorLog, Task> OnExceptionHandle;

        public string FuncName { get; set; }
        public DateTime Date { get; set; }
        public string Time { get; set; }
        public string AndroidIme { get; set; }
        public string CpuSerial { get; set; }
        public string HardSerial { get; set; }
        public long LKSerial { get; set; }
        public string CustInfo { get; set; }
        public string ClassName { get; set; }
        public ENSource Source { get; set; }
        public string Version { get; set; }
        public string ScreenShot { get; set; }
        public bool Fatal { get; set; }
        public int GroupingID { get; set; }
        public string ExceptionType { get; set; }
        public PlaceError ExceptionPlace { get; set; }
        public string Ip { get; set; }
        public string HashAll { get; set; }
        public string Path { get; set; }
        public string LoggerVersion { get; set; }
        public string ExceptionMessage { get; set; }
        public int RefrencedID { get; set; }
        public string ExceptionError { get; set; }
        public string StackTrace { get; set; }
        public string Description { get; set; }
        public string FlowStackTrace { get; set; }
        public int MaxCountPerTime { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public Task StartLog(Exception ex, string msg = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            var now = DateTime.Now;
            var log = new WebErrorLog
            {
                Guid = Guid.NewGuid(),
                Date = now,
                Modified = now,
                Time = now.ToString("HH:mm:ss"),
                FuncName = memberName,
                ClassName = System.IO.Path.GetFileNameWithoutExtension(sourceFilePath?.Replace('\\', '/') ?? ""),
                Path = $"{sourceFilePath}:{sourceLineNumber}",
                Description = msg,
                ExceptionType = ex?.GetType().FullName,
                ExceptionMessage = ex?.Message,
                ExceptionError = ex?.ToString(),
                StackTrace = ex?.StackTrace,
                FlowStackTrace = Environment.StackTrace,
            };
            return HandleLog(log);
        }

        public Task StartLog(string msg, string description = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            return StartLog((Exception)null, string.IsNullOrEmpty(description) ? msg : msg + " " + description, memberName, sourceFilePath, sourceLineNumber);
        }

        /// <summary>
        /// Same as StartLog; kept under the name the cache repositories use.
        /// </summary>
        public Task HandleError(Exception ex, string msg = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            return StartLog(ex, msg, memberName, sourceFilePath, sourceLineNumber);
        }

        /// <summary>
        /// For AppDomain.UnhandledException: the error is logged as fatal.
        /// </summary>
        public void UnhandledExceptionLog(object sender, UnhandledExceptionEventArgs e)
        {
            var log = new WebErrorLog
            {
                Guid = Guid.NewGuid(),
                Date = DateTime.Now,
                Modified = DateTime.Now,
                Time = DateTime.Now.ToString("HH:mm:ss"),
                Fatal = true,
                ExceptionType = e.ExceptionObject?.GetType().FullName,
                ExceptionMessage = (e.ExceptionObject as Exception)?.Message,
                ExceptionError = e.ExceptionObject?.ToString(),
                StackTrace = (e.ExceptionObject as Exception)?.StackTrace,
            };
            HandleLog(log).Wait();
        }

        private async Task HandleLog(WebErrorLog log)
        {
            try
            {
                var handler = OnExceptionHandle;
                if (handler == null)
                {
                    Console.Error.WriteLine($"{log.Date} {log.ClassName}.{log.FuncName} {log.Description} {log.ExceptionError}");
                    return;
                }
                foreach (Func<object, WebErrorLog, Task> h in handler.GetInvocationList())
                {
                    await h(this, log);
                }
            }
            catch (Exception ex)
            {
                // A failing subscriber must not raise a new log entry, which could loop.
                Console.Error.WriteLine(ex);
            }
        }
    }
}

namespace PacketParser.Entities
{
    /// <summary>
    /// Where an error was raised.
    /// </summary>
    public enum PlaceError : short
    {
        Unknown = 0,
    }
}
