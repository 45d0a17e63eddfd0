/*
 * Holds one hyperlink record and builds and dispatches the packets that carry hyperlink records
 * between the two ends of a connection. The static Generate methods turn a modified-since time, a
 * set of links or a set of save responses into PacketType.HyperLink packets tagged with a
 * HyperLinkActions value. The receiving instance passes each incoming packet to DataReceived,
 * which picks a branch by that action and awaits the matching event with the connection's
 * cancellation token. The five events are the instance's only shared state, and Dispose drops
 * every subscriber from them.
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
    /// Each alias property (A1–A9, B1, B2) reads and writes its named property, so both names share
    /// one value; for example, setting A2 = "Home" makes Title return "Home".
    /// </summary>
    [Serializable()]
    public class WebHyperLink : Serializable<WebHyperLink>, IHyperLink, IHasGuid, IReceiver, INpDisposable
    {
        private const int ChunckSizeKB = 100;

        public int Id { get; set; }

        public int ParentId { get; set; }

        public Guid ParentGuid { get; set; }

        public int A1 { get { return ParentId; } set { ParentId = value; } }

        public string Title { get; set; } = "";

        public string A2 { get { return Title; } set { Title = value; } }

        public string Target { get; set; } = "";

        public string A3 { get { return Target; } set { Target = value; } }

        public string Url { get; set; } = "";

        public string A4 { get { return Url; } set { Url = value; } }

        public bool Enable { get; set; }

        public bool A5 { get { return Enable; } set { Enable = value; } }

        public short Order { get; set; } = 0;

        public short A6 { get { return Order; } set { Order = value; } }

        public string Style { get; set; } = "";

        public string A7 { get { return Style; } set { Style = value; } }

        public string Category { get; set; } = "";

        public string A8 { get { return Category; } set { Category = value; } }

        public string Icon { get; set; } = "";

        public string A9 { get { return Icon; } set { Icon = value; } }

        /// <summary>
        /// Each new instance gets its own Guid.NewGuid() value until it is overwritten, for example
        /// by deserialized data.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public Guid B1 { get { return Guid; } set { Guid = value; } }

        public DateTime Modified { get; set; }

        public DateTime B2 { get { return Modified; } set { Modified = value; } }

        /// <summary>
        /// The initializer and the DefaultValue attribute agree on true, so a serializer that
        /// honours DefaultValue may leave St out when it is true, and a deserialized object missing
        /// it still reads true.
        /// </summary>
        [DefaultValue(true)]
        public bool St { get; set; } = true;

        /// <summary>
        /// Excluded from XML and JSON so disposal state never travels with the record; Dispose sets
        /// it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        /// <summary>
        /// The events take async handlers that return a Task; DataReceived awaits them through
        /// Utilities.RaiseEvent rather than firing and forgetting.
        /// </summary>
        public event Func<object, HyperLinkReadEventArgs, Task> OnReadRequest;

        public event Func<object, ConnectionEventArgs<WebHyperLink>, Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebHyperLink>, Task> OnSaveRequest;

        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        public event Func<object, ConnectionEventArgs<WebHyperLink>, Task> OnSync;

        /// <summary>
        /// Builds one ReadRequest packet whose argument array holds a fixed action code as text at
        /// index 0 and the text of a HyperLinkReadEventArgs carrying the modified time at index 1;
        /// DataReceived reads index 1 back as JSON.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var args = new List<string>();

                    args.Add(((short)5).ToString());

                    // read request
                    var hyperLinkReadEventArgs = new HyperLinkReadEventArgs() { Modified = modified };
                    args.Add(hyperLinkReadEventArgs.ToString());

                    return /* request packet */new Packet(PacketType.HyperLink, (short)HyperLinkActions.ReadRequest, args: args.ToArray());
                }
                catch (Exception ex) { ex.StartLog(); throw; }
            }
        }

        /// <summary>
        /// A null or empty input throws NullReferenceException before the monitor and try are
        /// entered, so that failure is not logged; a failure inside GeneratePackets is logged and
        /// the method returns null. isSync is passed to GeneratePackets, and on the receiving side
        /// packets read as IsSynced go to OnSync instead of OnReadResponse.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebHyperLink> items, bool isSync = false)
        {
            if (items == null || items.Count() <= 0) { throw new NullReferenceException(); }

            using (var monitor = new PerfMonitor())
            {
                try
                {
                    return items?.GeneratePackets(PacketType.HyperLink, (short)HyperLinkActions.ReadResponse, null, isSync);
                }
                catch (Exception ex) { ex.StartLog(); return null; }
            }
        }

        /// <summary>
        /// The null-or-empty check sits inside the try, so that NullReferenceException is logged
        /// before it is rethrown, as is any failure from GeneratePackets.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebHyperLink> links)
        {
            using (var performanceMonitor = new PerfMonitor())
            {
                try
                {
                    if (links == null || (links != null && links.Count() == 0)) { throw new NullReferenceException(); }

                    return links?.GeneratePackets(PacketType.HyperLink, (short)HyperLinkActions.SaveRequest);
                }
                catch (Exception ex) { ex.StartLog(); throw; }
            }
        }

        /// <summary>
        /// Same contract as GenerateSaveRequest, applied to save results: a null or empty set is
        /// logged and rethrown as NullReferenceException.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (var performanceMonitor = new PerfMonitor())
            {
                try
                {
                    if (responses == null || (responses != null && responses.Count() == 0)) { throw new NullReferenceException(); }

                    return responses?.GeneratePackets(PacketType.HyperLink, (short)HyperLinkActions.SaveResponse);
                }
                catch (Exception ex) { ex.StartLog(); throw; }
            }
        }

        /// <summary>
        /// No empty check here: a null input yields null through the ?. operator, and any exception
        /// is logged and turned into a null return instead of being thrown.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebHyperLink> links)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    return links?.GeneratePackets(PacketType.HyperLink, (short)HyperLinkActions.Reset);
                }
                catch (Exception ex) { ex.StartLog(); return null; }
            }
        }

        /// <summary>
        /// Routes an incoming packet by its PacketActions value. Each branch returns early when
        /// nobody has subscribed to its event, so no event arguments are built for a packet nobody
        /// will handle.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    switch (pack.PacketActions)
                    {
                        case (short)HyperLinkActions.SaveRequest:
                            if (OnSaveRequest == null) { return; }

                            var connSaveReq = new ConnectionEventArgs<WebHyperLink>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, connSaveReq, connection.cancellationToken);
                            break;
                        case (short)HyperLinkActions.SaveResponse:
                            if (OnSaveResponse == null) { return; }

                            var saveResponse = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, saveResponse, connection.cancellationToken);
                            break;
                        case (short)HyperLinkActions.ReadRequest:
                            if (OnReadRequest == null) { return; }

                            // Args[1] holds the JSON read request built by GenerateReadRequest;
                            // the parsed object is then given the connection id and connection so
                            // the handler knows where the request came from.
                            var readArg = Json.FromJson<HyperLinkReadEventArgs>(pack.Args[1], true);
                            readArg.ConnectionUniqueId = connectionUniqueId;
                            readArg.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, readArg, connection.cancellationToken);
                            break;
                        case (short)HyperLinkActions.ReadResponse:
                            // The ReadResponse branch goes on when either OnReadResponse or OnSync
                            // has a subscriber.
                            if (OnReadResponse == null && OnSync == null) { return; }

                            var conn = new ConnectionEventArgs<WebHyperLink>(pack, connectionUniqueId, connection);

                            // A synced packet goes only to OnSync and returns, so OnReadResponse
                            // never sees it.
                            if (pack.IsSynced) { await Utilities.RaiseEvent(OnSync, this, conn, connection.cancellationToken); return; }

                            // This check is needed because the guard above also lets the packet
                            // through when only OnSync has a subscriber.
                            if (OnReadResponse != null) { await Utilities.RaiseEvent(OnReadResponse, this, conn, connection.cancellationToken); }
                            break;
                        // These actions, and any unknown action, are accepted and ignored.
                        case (short)HyperLinkActions.Save:
                        case (short)HyperLinkActions.SaveAll:
                        case (short)HyperLinkActions.Reset:
                            break;
                        default:
                            break;
                    }
                }
                catch (OperationCanceledException) { throw; }
                catch (Exception ex) { ex.StartLog(); }
            }
        }

        /// <summary>
        /// A second call returns at the IsDisposed check. Clearing the events releases the
        /// subscribers, and later DataReceived calls return early until someone subscribes again.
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
    }
}
