/*
 * Keeps traffic statistics for each connection in memory. A static dictionary maps each connection
 * hash id to a ConnectionLogger, created the first time that id is seen. Each logger keeps
 * separate received and sent dictionaries keyed by packet type, and their ConnectionLoggerDets
 * entries add up count, bytes, elapsed time and timestamps. Callers pass each packet to the static
 * SaveLogReceived or SaveLogSend and read the results back with GetAll. Every method logs
 * exceptions instead of throwing them.
 */
using PacketParser.Entities.Interfaces;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Entities
{
    public class ConnectionLogger : IConnectionLogger
    {
        /// <summary>
        /// Static, so one dictionary is shared by all connections and threads; only the static
        /// methods use it.
        /// </summary>
        private static readonly ConcurrentDictionary<int, ConnectionLogger> _dic = new ConcurrentDictionary<int, ConnectionLogger>();
        ConcurrentDictionary<PacketType, ConnectionLoggerDets> _LogReceived = new ConcurrentDictionary<PacketType, ConnectionLoggerDets>();
        ConcurrentDictionary<PacketType, ConnectionLoggerDets> _LogSend = new ConcurrentDictionary<PacketType, ConnectionLoggerDets>();
        public int HashId { get; set; }
        /// <summary>
        /// Builds a new list from the dictionary's values at the moment of reading; the empty
        /// setter ignores anything assigned.
        /// </summary>
        public List<ConnectionLoggerDets> LogReceivedDets
        {
            get => _LogReceived.Values?.ToList();
            set { }
        }
        public List<ConnectionLoggerDets> LogSendDets
        {
            get => _LogSend.Values?.ToList();
            set { }
        }

        /// <summary>
        /// Finds or creates the logger for hashId, then records the packet under its type. A logger
        /// entry is created even when packet is null, although nothing is recorded for it.
        /// </summary>
        public static void SaveLogReceived(int hashId, Packet packet, string connectionUniqueId, long elapsedMiliseconds)
        {
            using (new PerfMonitor())
            {
                try
                {
                    _dic.TryGetValue(hashId, out var v);
                    if (v == null) { v = new ConnectionLogger { HashId = hashId }; _dic.TryAdd(hashId, v); }
                    v.SaveLogReceived(packet, connectionUniqueId, elapsedMiliseconds);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        /// <summary>
        /// Finds the entry for this packet type, creating it the first time, and adds the packet to
        /// its totals; SaveLogSend below does the same against the sent dictionary.
        /// </summary>
        private void SaveLogReceived(Packet packet, string connectionUniqueId, long elapsedMiliseconds)
        {
            using (new PerfMonitor())
            {
                try
                {
                    if (packet == null) return;
                    _LogReceived.TryGetValue(packet.PacketType, out var v);
                    if (v == null) { v = new ConnectionLoggerDets(); _LogReceived.TryAdd(packet.PacketType, v); }
                    v.ProgressPacket(packet, connectionUniqueId, elapsedMiliseconds);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        private void SaveLogSend(Packet packet, string connectionUniqueId, long elapsedMiliseconds)
        {
            using (new PerfMonitor())
            {
                try
                {
                    if (packet == null) return;
                    _LogSend.TryGetValue(packet.PacketType, out var v);
                    if (v == null) { v = new ConnectionLoggerDets(); _LogSend.TryAdd(packet.PacketType, v); }
                    v.ProgressPacket(packet, connectionUniqueId, elapsedMiliseconds);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        public static void SaveLogSend(int hashId, Packet packet, string connectionUniqueId, long elapsedMiliseconds)
        {
            using (new PerfMonitor())
            {
                try
                {
                    _dic.TryGetValue(hashId, out var v);
                    if (v == null) { v = new ConnectionLogger { HashId = hashId }; _dic.TryAdd(hashId, v); }
                    v.SaveLogSend(packet, connectionUniqueId, elapsedMiliseconds);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        /// <summary>
        /// Returns the logger that holds both direction lists, or null if no packet has been saved
        /// for this hash id yet.
        /// </summary>
        public static ConnectionLogger GetAll(int hashId)
        {
            using (new PerfMonitor())
            {
                try
                {
                    _dic.TryGetValue(hashId, out var v);
                    return v;
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// Running totals for one packet type in one direction of one connection.
    /// </summary>
    public class ConnectionLoggerDets
    {
        public string ConnectionUniqueId;
        public PacketType packType { get; set; }
        public long totalBytes { get; set; }
        public short count { get; set; }
        public long TotalElapsedMiliseconds { get; set; }
        /// <summary>
        /// StarTime is when the entry was created, which is the arrival of its first packet;
        /// LastTime moves to now on every packet.
        /// </summary>
        public System.DateTime StarTime { get; set; } = System.DateTime.Now;
        public System.DateTime LastTime { get; set; } = System.DateTime.Now;
        /// <summary>
        /// Adds one packet: count goes up by one, and the elapsed time and the serialized byte
        /// length are added on. Two packets of 100 and 60 bytes taking 5 and 7 ms give count 2,
        /// totalBytes 160 and TotalElapsedMiliseconds 12.
        /// </summary>
        public void ProgressPacket(Packet pack, string ConnectionUniqueId, long elapsedTime)
        {
            using (new PerfMonitor())
            {
                // Step marker set before each statement, so the error log shows how far the method
                // got, next to the packet's text.
                var line = 0;
                try
                {
                    #region
                    line = 1;
                    if (pack == null) return;
                    line = 2;
                    this.packType = pack.PacketType;
                    line = 3;
                    // count is a short, so past 32767 it wraps to negative in an unchecked build,
                    // or throws and is logged with marker 3 in a checked one.
                    this.count++;
                    line = 4;
                    this.TotalElapsedMiliseconds += elapsedTime;

                    line = 5;
                    // Serializes the packet again only to measure its length.
                    this.totalBytes += pack.ToBytes().Length;
                    line = 6;
                    this.LastTime = System.DateTime.Now;
                    line = 7;
                    #endregion
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line} , Data:{pack?.ToString() ?? "is null!!"}");
                }

            }
        }
    }

}
