using System.Threading.Tasks;
using PacketParser.Assistance;
using PacketParser.Entities;

namespace PerformanceEntities
{
    /// <summary>
    /// Who and where errors come from (device serials, app version, source, user and device
    /// description): once a handler is added, every error logged through WebErrorLog is stamped
    /// with these values and written to the handler's log.
    /// </summary>
    public static class ErrorHandler
    {
        static Logger handler;

        public static long LKSerial { get; set; }
        public static long AndroidIme { get; set; }
        public static string Path { get; set; }
        public static string Username { get; set; }
        public static string Password { get; set; }
        public static ENSource Source { get; set; }
        public static string AppId { get; private set; }

        public static void AddHandler(Logger logger, bool sendToServer = false, bool fatalOnly = false, bool withScreenShot = false,
            string appId = "", ENSource source = default, string userName = "", int depId = 0,
            string webUserName = "", string webPassword = "", int sendCount = 0, int sendDelayMinutes = 0)
        {
            lock (typeof(ErrorHandler))
            {
                if (handler == null)
                    WebErrorLog.ErrorLogInstance.OnExceptionHandle += Handle;
                handler = logger;
                AppId = appId;
                Source = source;
                Username = userName;
            }
        }

        static Task Handle(object sender, WebErrorLog log)
        {
            log.LKSerial = LKSerial;
            log.AndroidIme = AndroidIme.ToString();
            log.Source = Source;
            log.Version = AppId;
            log.CustInfo = $"{Username}|{Path}";
            handler?.SaveLog($"{log.Date} {log.Source} {log.Version} {log.CustInfo} {log.ClassName}.{log.FuncName} {log.Description} {log.ExceptionError}");
            return Task.CompletedTask;
        }
    }
}
