/*
 * Holds one description record that travels between peers as Desc packets, and handles those
 * packets when they arrive. Each full property has a short alias whose getter and setter forward
 * to it, so both names share one value. The static Generate methods wrap a read request, records,
 * save responses or a reset into packets through Utilities.GeneratePackets, timing each call with
 * a PerfMonitor and logging failures. DataReceived reads a packet's action and raises the matching
 * event with the connection details attached. Dispose detaches every subscriber, and DataReceived
 * throws ObjectDisposedException after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PacketParser.EventArgs;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebDesc : Serializable<WebDesc>, IDesc, IHasGuid, IReceiver, IDisposable
    {
        const int ChunckSizeKb = 100;
        #region Property
        /// <summary>
        /// Each new instance gets a fresh Guid, and Modified and DeliveryDate start at the local
        /// time of construction until either name is set.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Forwards to Guid and has no storage of its own; every one-letter alias below works the
        /// same way, so setting an alias is the same as setting its full property.
        /// </summary>
        public Guid G { get => Guid; set => Guid = value; }
        public DateTime Modified { get; set; } = DateTime.Now;
        public DescSection Section { get; set; }
        public DescSection S { get => Section; set => Section = value; }
        public string Description { get; set; }
        public string D { get => Description; set => Description = value; }
        public TicketTargetEnum SourceType { get; set; }
        public TicketTargetEnum h { get => SourceType; set => SourceType = value; }
        public string Source { get; set; }
        public string i { get => Source; set => Source = value; }
        public TicketTargetEnum DestinationType { get; set; }
        public TicketTargetEnum j { get => DestinationType; set => DestinationType = value; }
        public string Destination { get; set; }
        public string k { get => Destination; set => Destination = value; }
        public ServerStatusForClient ServerStatus { get; set; }
        /// <summary>
        /// The DefaultValue attribute is on the alias only and names ServerStatusForClient.Default;
        /// it changes nothing at runtime and matters only to a serializer that reads it.
        /// </summary>
        [System.ComponentModel.DefaultValue(ServerStatusForClient.Default)]
        public ServerStatusForClient l { get => ServerStatus; set => ServerStatus = value; }
        public DateTime DeliveryDate { get; set; } = DateTime.Now;
        public DateTime m { get => DeliveryDate; set => DeliveryDate = value; }
        public int DeliveryId { get; set; }
        public int n { get => DeliveryId; set => DeliveryId = value; }

        private string _deliveryMessage = "";
        /// <summary>
        /// Every value passes through Text.FixString, including values written through the alias o,
        /// and the field starts as an empty string rather than null; DeliveryShortMessage and
        /// HostRefrenced follow the same rule.
        /// </summary>
        public string DeliveryMessage { get => _deliveryMessage; set => _deliveryMessage = Text.FixString(value); }
        public string o { get => DeliveryMessage; set => DeliveryMessage = value; }

        private string _deliveryShortMessage = "";
        public string DeliveryShortMessage { get => _deliveryShortMessage; set => _deliveryShortMessage = Text.FixString(value); }
        public string p { get => DeliveryShortMessage; set => DeliveryShortMessage = value; }

        private string _hostRefrenced = "";
        public string HostRefrenced { get => _hostRefrenced; set => _hostRefrenced = Text.FixString(value); }
        public string q { get => HostRefrenced; set => HostRefrenced = value; }
        #endregion

        #region Event
        /// <summary>
        /// Left out of XML and JSON so the flag never travels; only Dispose sets it, through the
        /// protected setter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore, JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }
        public event Func<object, GeneralReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebDesc>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebDesc>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebDesc>, Task> OnSync;
        #endregion

        #region Method
        #region Generate

        /// <summary>
        /// Builds one ReadRequest packet whose Args hold, in order, the ReadKind.WebWithModified
        /// number as text and the GeneralReadEventArgs carrying the cutoff time. DataReceived on
        /// the receiving side parses Args[1] as JSON, so this order must stay. Exceptions are
        /// logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using var monitor = new PerfMonitor();
            try
            {
                return new Packet(PacketType.Desc, (short)DescActions.ReadRequest, null, new string[]
                {
                    ((int) ReadKind.WebWithModified).ToString(),
                    new GeneralReadEventArgs()
                    { Modified = modified }.ToString()
                }, 0, 1, Guid.NewGuid(), false, 0);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
        }
        public static List<Packet> GenerateReadResponse(IEnumerable<WebDesc> items, int partitionId, bool isSync)
        {
            // Null or empty input throws NullReferenceException before any work is done. Unlike
            // the other generators, a failure inside GeneratePackets is logged and null is
            // returned instead of the exception being rethrown.
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            using var monitor = new PerfMonitor();
            try
            {
                // isSync is handed to GeneratePackets; on receipt, DataReceived sends ReadResponse
                // packets whose IsSynced is true to OnSync and all others to OnReadResponse.
                return Utilities.GeneratePackets(items, PacketType.Desc, (short)DescActions.ReadResponse, null, isSync, partitionId: partitionId);
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); } return null;
        }
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebDesc> titles, int partitionId)
        {
            using var monitor = new PerfMonitor();
            try
            {
                // A null sequence yields null rather than an exception, and an empty one is passed
                // on as it is.
                return titles != null ? Utilities.GeneratePackets(titles, PacketType.Desc, (short)DescActions.SaveRequest, partitionId: partitionId) : null;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
        }
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var monitor = new PerfMonitor();
            try
            {
                return responses != null ? Utilities.GeneratePackets(responses, PacketType.Desc, (short)DescActions.SaveResponse) : null;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
        }
        /// <summary>
        /// DataReceived accepts Reset packets on arrival but raises no event for them.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebDesc> titles)
        {
            using var monitor = new PerfMonitor();
            try
            {
                return titles != null ? Utilities.GeneratePackets(titles, PacketType.Desc, (short)DescActions.Reset) : null;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); throw; }
        }
        #endregion
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using var monitor = new PerfMonitor();
            // OperationCanceledException is rethrown so cancellation reaches the caller; any other
            // failure, including one thrown by a handler, is logged and swallowed.
            try
            {
                switch ((DescActions)pack.PacketActions)
                {
                    case DescActions.SaveRequest:
                        await Utilities.RaiseEvent(OnSaveRequest, this, new ConnectionEventArgs<WebDesc>(pack, connectionUniqueId, connection), connection.cancellationToken);
                        break;
                    case DescActions.SaveResponse:
                        await Utilities.RaiseEvent(OnSaveResponse, this, new SaveResponseEventArgs(pack, connectionUniqueId, connection), connection.cancellationToken);
                        break;
                    case DescActions.ReadRequest:
                        // Args[1] is the JSON written by GenerateReadRequest. The connection id
                        // and connection are not part of that payload, so they are filled in here
                        // before the handler sees them.
                        var readRequest = Json.FromJson<GeneralReadEventArgs>(pack.Args[1], true);
                        readRequest.ConnectionUniqueId = connectionUniqueId;
                        readRequest.Connection = connection;
                        await Utilities.RaiseEvent(OnReadRequest, this, readRequest, connection.cancellationToken);
                        break;
                    case DescActions.ReadResponse:
                        var data = new ConnectionEventArgs<WebDesc>(pack, connectionUniqueId, connection);
                        if (pack.IsSynced)
                            await Utilities.RaiseEvent(OnSync, this, data, connection.cancellationToken);
                        else
                            await Utilities.RaiseEvent(OnReadResponse, this, data, connection.cancellationToken);
                        break;
                    // These actions are recognised and ignored, and action values not listed pass
                    // through the switch with no effect.
                    case DescActions.SaveRequestTemp:
                    case DescActions.SaveResponseTemp:
                    case DescActions.Reset:
                        break;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Can be called more than once: the flag is set first, so a second call returns at once.
        /// Nulling each event drops all subscribers, so this object no longer keeps them reachable.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return; IsDisposed = true;
                if (OnReadRequest != null) OnReadRequest = null;
                if (OnReadResponse != null) OnReadResponse = null;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                if (OnSync != null) OnSync = null;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        #endregion
    }
}
