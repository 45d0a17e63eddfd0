/*
 * Holds one news item and builds and dispatches the packets that carry news between the two ends
 * of a connection, using PacketType.News and NewsActions codes. The static Generate methods wrap a
 * modified-since time, news items or save results into packets, and DataReceived raises the event
 * that matches an incoming packet's action. Unlike the hyperlink handler, DataReceived refuses to
 * run once the object is disposed, and it passes each event to Utilities.RaiseEvent without first
 * checking for subscribers. Dispose clears the five events and marks the object disposed.
 */
using Newtonsoft.Json;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using PacketParser;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// Each alias property (A1–A9, B1–B3) forwards to its named property, so both names share one
    /// value; A7 is the one alias that has no setter.
    /// </summary>
    [Serializable()]
    public class WebNews : Serializable<WebNews>, INews, IHasGuid, IReceiver, INpDisposable
    {
        private const int ChunckSizeKB = 100;

        public int Id { get; set; }

        public string Title { get; set; } = "";

        public string A1 { get { return Title; } set { Title = value; } }

        public string QuickText { get; set; } = "";

        public string A2 { get { return QuickText; } set { QuickText = value; } }

        public string FullContent { get; set; } = "";

        public string A3 { get { return FullContent; } set { FullContent = value; } }

        public string PicUrl { get; set; } = "";

        public string A4 { get { return PicUrl; } set { PicUrl = value; } }

        public string KeyWords { get; set; } = "";

        public string A5 { get { return KeyWords; } set { KeyWords = value; } }

        /// <summary>
        /// Every assignment goes through FixString, so the stored text can differ from the text
        /// assigned; B1 writes through this setter as well.
        /// </summary>
        public string MetaDescription { get { return _MetaDescription; } set { _MetaDescription = value.FixString(); } }

        private string _MetaDescription = "";

        public string B1 { get { return MetaDescription; } set { MetaDescription = value; } }

        /// <summary>
        /// A new item starts with DateM at DateTime.MaxValue until a date is assigned.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.MaxValue;

        public DateTime A6 { get { return DateM; } set { DateM = value; } }

        /// <summary>
        /// Recomputed from DateM on every read; because DateSh and A7 have no setter, this value
        /// can only change through DateM.
        /// </summary>
        public string DateSh { get { return DateM.MiladiToCalture(); } }

        public string A7 { get { return DateSh; } }

        public NewsType Type { get; set; }

        /// <summary>
        /// The DefaultValue matches the enum's default value, which is what Type holds on a new
        /// instance.
        /// </summary>
        [DefaultValue(default(NewsType))]
        public NewsType A8 { get { return Type; } set { Type = value; } }

        public string Category { get; set; } = "";

        public string A9 { get { return Category; } set { Category = value; } }

        public DateTime Modified { get; set; }

        public DateTime B2 { get { return Modified; } set { Modified = value; } }

        public Guid Guid { get; set; } = Guid.NewGuid();

        public Guid B3 { get { return Guid; } set { Guid = value; } }

        [DefaultValue(true)]
        public bool St { get; set; } = true;

        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        /// <summary>
        /// Excluded from XML and JSON, so this flag stays with the local object and is never sent.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool Checked { get; set; }

        public event Func<object, NewsReadEventArgs, Task> OnReadRequest;

        public event Func<object, ConnectionEventArgs<WebNews>, Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebNews>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public event Func<object, ConnectionEventArgs<WebNews>, Task> OnSync;

        /// <summary>
        /// Puts the ReadRequest action code as text at index 0 and the NewsReadEventArgs text at
        /// index 1. On failure it logs and returns null instead of throwing, so callers must check
        /// for null.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var args = new List<string>();

                    args.Add(((short)NewsActions.ReadRequest).ToString());

                    // read request
                    var newsReadEventArgs = new NewsReadEventArgs() { Modified = modified };
                    args.Add(newsReadEventArgs.ToString());

                    return /* request packet */new Packet(PacketType.News, (short)NewsActions.ReadRequest, args: args.ToArray());
                }
                catch (Exception ex) { ex.StartLog(); return null; }
            }
        }

        /// <summary>
        /// A null or empty input throws NullReferenceException before logging starts. isSync has no
        /// default here, so every caller chooses whether the response is routed to OnSync or
        /// OnReadResponse.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebNews> items, bool isSync)
        {
            if (items == null || items.Count() <= 0) { throw new NullReferenceException(); }

            using (var monitor = new PerfMonitor())
            {
                try
                {
                    return items?.GeneratePackets(PacketType.News, (short)NewsActions.ReadResponse, null, isSync);
                }
                catch (Exception ex) { ex.StartLog(); return null; }
            }
        }

        /// <summary>
        /// A null input yields null and an empty one goes straight to GeneratePackets; exceptions
        /// are logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebNews> news)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    return news?.GeneratePackets(PacketType.News, (short)NewsActions.SaveRequest);
                }
                catch (Exception ex) { ex.StartLog(); throw; }
            }
        }

        /// <summary>
        /// Same behaviour as GenerateSaveRequest, applied to save results.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    return responses?.GeneratePackets(PacketType.News, (short)NewsActions.SaveResponse);
                }
                catch (Exception ex) { ex.StartLog(); throw; }
            }
        }

        /// <summary>
        /// Any exception from building the reset packets is logged and turned into a null return.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebNews> news)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    return news.GeneratePackets(PacketType.News, (short)NewsActions.Reset);
                }
                catch (Exception ex) { ex.StartLog(); return null; }
            }
        }

        /// <summary>
        /// Once disposed, this throws ObjectDisposedException before any packet is read. In the
        /// branches below, events are passed to RaiseEvent even when they have no subscriber.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            using (var monitor = new PerfMonitor())
            {
                try
                {
                    switch (pack.PacketActions)
                    {
                        case (short)NewsActions.SaveRequest:
                            var connectionEventArgsSaveReq = new ConnectionEventArgs<WebNews>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, connectionEventArgsSaveReq, connection.cancellationToken);
                            break;
                        case (short)NewsActions.SaveResponse:
                            var saveResponse = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, saveResponse, connection.cancellationToken);
                            break;
                        case (short)NewsActions.ReadRequest:
                            var readArg = Json.FromJson<NewsReadEventArgs>(pack.Args[1], true); // args[0] is a short(2byte) type integer in string format(to string of short value)
                            readArg.ConnectionUniqueId = connectionUniqueId;
                            readArg.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, readArg, connection.cancellationToken);
                            break;
                        case (short)NewsActions.ReadResponse:
                            var conn = new ConnectionEventArgs<WebNews>(pack, connectionUniqueId, connection);
                            // Synced packets go only to OnSync; only unsynced ones reach
                            // OnReadResponse.
                            if (pack.IsSynced) { await Utilities.RaiseEvent(OnSync, this, conn, connection.cancellationToken); return; }

                            await Utilities.RaiseEvent(OnReadResponse, this, conn, connection.cancellationToken);
                            break;
                        // These actions, and any unknown action, are accepted and ignored.
                        case (short)NewsActions.Save:
                        case (short)NewsActions.SaveAll:
                        case (short)NewsActions.Reset:
                            break;
                        default:
                            break;
                    }
                }
                catch (OperationCanceledException) { throw; }
                catch (Exception ex) { ex.StartLog(); }
            }
        }

        #region Dispose

        /// <summary>
        /// A repeated call does nothing. After the first call, DataReceived throws
        /// ObjectDisposedException, so the cleared events are never raised again.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) { return; }

                IsDisposed = true;

                if (OnReadRequest != null) { OnReadRequest = null; }

                if (OnReadResponse != null) { OnReadResponse = null; }

                if (OnSaveRequest != null) { OnSaveRequest = null; }

                if (OnSaveResponse != null) { OnSaveResponse = null; }

                if (OnSync != null) { OnSync = null; }
            }
            catch (Exception ex) { ex.StartLog(); }
        }

        #endregion
    }
}
