/*
 * Holds the state of one connection: who is connected (user, department and account guids, hash
 * id), client details, sent and received byte counters, and the connection's cancellation token.
 * The byte counters are turned into short size strings when read. Disposing resets the identity
 * fields to zero or empty and then calls the Serializable base. Errors are logged and swallowed,
 * not thrown.
 */
using System;
using System.Threading;

namespace PacketParser.Entities
{
    public class ConnectionData : Serializable<ConnectionData>, IDisposable
    {
        /// <summary>
        /// Leaves the token at its default, CancellationToken.None, which is never cancelled.
        /// </summary>
        public ConnectionData() { }
        private CancellationToken _cancellationToken;
        /// <summary>
        /// Set once when the object is built, in local time.
        /// </summary>
        public DateTime ConnectionStartTime { get; set; } = DateTime.Now;

        public ConnectionData(CancellationToken cancellationToken)
        {
            _cancellationToken = cancellationToken;
        }
        /// <summary>
        /// Resets only the fields listed; the byte counters, Guid, ClientVersion, CompressedMode
        /// and Context keep their values. The base call runs for either value of disposing and sits
        /// in the same try, so a failure there is logged too.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            using (new PerfMonitor(nameof(Dispose)))
            {
                try
                {
                    if (disposing)
                    {
                        Source = 0;
                        UserId = 0;
                        UserAccGuid = System.Guid.Empty;
                        UserDepGuid = System.Guid.Empty;
                        DepId = 0;
                        CustomerTafsilGuid = System.Guid.Empty;
                        UserAccId = 0;
                        HashId = 0;
                        LkSerial = 0;
                        Ip = "";
                        AndroidIme = 0;
                        Version = "";
                        DbGuid = System.Guid.Empty;
                    }
                    base.Dispose(disposing);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Public entry point: runs Dispose(true) inside a performance scope and logs any exception
        /// instead of throwing it.
        /// </summary>
        public virtual void Dispose()
        {
            using (new PerfMonitor(nameof(Dispose)))
                try
                {
                    Dispose(true);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
        }

        public ENSource Source { get; set; }
        public int UserId { get; set; }
        public Guid UserAccGuid { get; set; }

        public Guid UserDepGuid { get; set; }
        public short DepId { get; set; }
        public Guid CustomerTafsilGuid { get; set; }
        public short UserAccId { get; set; }
        public long TotalSendBytes { get; set; }
        public long TotalRecivedBytes { get; set; }
        /// <summary>
        /// The empty setter throws away any value assigned to it, for example by a deserializer, so
        /// the text always follows TotalSendBytes.
        /// </summary>
        public string TotalSendForDisplay
        {
            get => FormatBytes(TotalSendBytes); set { }
        }

        public string TotalRecivedForDisplay
        {
            get => FormatBytes(TotalRecivedBytes); set { }
        }

        public CancellationToken cancellationToken => _cancellationToken;

        public int HashId { get; set; }

        public string Guid { get; set; }
        public long LkSerial { get; set; }
        public string Ip { get; set; }
        public long AndroidIme { get; set; }
        public string Version { get; set; }
        public Guid DbGuid { get; set; }
        public short ClientVersion { get; set; }
        public ENCompressedMode CompressedMode { get; set; }

        public WebContextHolder Context { get; set; }
        /// <summary>
        /// Picks the unit by size: under 1024 stays in bytes, under 1048576 goes to kilobytes, and
        /// anything larger goes to megabytes, with no larger unit. The value is rounded to two
        /// decimals and a dot becomes a slash. So 1536 gives 1.5, shown as 1/5Kb; 2048 gives 2Kb;
        /// 500 gives 500Bytes. Negative sizes take the bytes branch.
        /// </summary>
        private string FormatBytes(long sizeInBytes)
        {
            try
            {

                if (sizeInBytes < 1024) return sizeInBytes + "Bytes";
                if (sizeInBytes < 1048576) return (Math.Round(sizeInBytes / 1024d, 2) + "").Replace(".", "/").Replace("/00", "") + "Kb";
                return (Math.Round(sizeInBytes / 1048576d, 2) + "").Replace(".", "/").Replace("/00", "") + "Mb";
            }
            catch (Exception ex)
            {
                // On failure the input size is logged and an empty string is returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"InputData:{sizeInBytes}");
                return "";
            }
        }

    }
}
