using Newtonsoft.Json;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser;
using static PacketParser.Entities.WebErrorLog;

namespace PacketParser.Entities
{
    /// <summary>
    /// One instance serves two roles: it is the serialized cheque record, and it is the receiver
    /// that dispatches incoming ViewCheckSh packets to its events. The static methods build
    /// outgoing packets, all of type ViewCheckSh, with the action value choosing how the receiver
    /// handles them.
    /// </summary>
    public  class WebViewCheckSh : Serializable<WebViewCheckSh>, IReceiver, IViewCheckSh
    {
        //===============Serializable
        /// <summary>
        /// شناسه
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// تاریخ ایجاد
        /// </summary>
        public DateTime Modified { get; set; }

        /// <summary>
        /// شماره چک
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// مبلغ
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// وضعیت چک
        /// </summary>
        public Int16 Status { get; set; }

        /// <summary>
        /// تاریخ سررسید چک شمسی
        /// </summary>
        public string DateSarresid { get; set; }

        /// <summary>
        /// نام بانک
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// سری و سال چک
        /// </summary>
        public string ST { get; set; }

        /// <summary>
        /// نام مالک
        /// </summary>
        public string CustomerFullName { get; set; }

        /// <summary>
        /// تاریخ تسویه چک شمسی
        /// </summary>
        public string PardakhtDate { get; set; }

        /// <summary>
        /// شماره سند
        /// </summary>
        public int IDSanad { get; set; }

        /// <summary>
        /// شناسه سند
        /// </summary>
        public Guid GuidSanad { get; set; }

        /// <summary>
        /// مشخص میکند که چک نسبت به چک دیگر در اولویت قرار دارد
        /// </summary>
        public bool Aval2re { get; set; }
        /// <summary>
        /// تاریخ شمسی سررسید میلادی
        /// </summary>
        public DateTime DateSarresidM { get; set; }

        /// <summary>
        /// توضیحات وضعیت چک
        /// </summary>
        public string PardakhtDesc { get; set; }

        /// <summary>
        /// زمانی که دیتای جدید ها ی لغو چک ها از دیباگ آمده است
        /// </summary>
        public DateTime ResetTime { get; set; }

        //===============

        /// <summary>
        /// this event will raise when receiving read request from client
        /// </summary>
        public event Func<object, ViewCheckShReadEventArgs, Task> OnReadRequest; 

        /// <summary>
        /// this event will raise when receiving read response from server
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebViewCheckSh>, Task> OnReadResponse; 

        /// <summary>
        /// this event will raise when receiving save request from server
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebViewCheckSh>, Task> OnSaveRequest;

        /// <summary>
        /// this event will raise when receiving save response from server
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// Raised instead of OnReadResponse when a received read response packet is marked
        /// IsSynced.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebViewCheckSh>, Task> OnSync;

        /// <summary>
        /// this event will raise when receiving delete request from Viewer
        /// </summary>
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeletedRequest;

        /// <summary>
        /// Generate delete request for data under the delete action packet to send over the network
        /// </summary>
        /// <param name="viewCheckSh">WebViewCheckSh that want to generate delete request for them</param>
        /// <param name="partitionId"></param>
        /// <returns>return list of packet that contains delete action packet</returns>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebViewCheckSh> viewCheckSh, int partitionId)
        {
            using (new PerfMonitor("GenerateDeleteRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs"))
            {
                try
                {
                    // Null or empty input is rejected with NullReferenceException, which is logged
                    // and rethrown, so callers get an exception rather than an empty list. Count()
                    // enumerates the sequence once here and again in GeneratePackets.
                    if (viewCheckSh == null || (viewCheckSh != null && viewCheckSh.Count() == 0))
                        throw new NullReferenceException();

                    return viewCheckSh?.GeneratePackets(PacketType.ViewCheckSh,
                        (short) ViewCheckShActions.DeleteRequest, null, false, null, partitionId);
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex,
                        "", "GenerateDeleteRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs");
                    throw;
                }
            }
        }

        /// <summary>
        /// Generate delete request for data with specific guid that load from data source to send over the network
        /// </summary>
        /// <param name="viewCheckSh">Guids of WebViewCheckSh that want to generate delete request for them</param>
        /// <param name="partitionId"></param>
        /// <returns>return list of packet that contains delete action packet</returns>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> viewCheckSh, int partitionId)
        {
            using (new PerfMonitor("GenerateDeleteRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs"))
            {
                try
                {
                    // Same rule as the entity overload: a null or empty Guid sequence is logged
                    // and rethrown.
                    if (viewCheckSh == null || (viewCheckSh != null && viewCheckSh.Count() == 0))
                        throw new NullReferenceException();

                    return viewCheckSh?.GeneratePackets(PacketType.ViewCheckSh,
                        (short) ViewCheckShActions.DeleteRequest, null, false, null, partitionId);
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex,
                        "", "GenerateDeleteRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs");
                    throw;
                }
            }
        }

        /// <summary>
        /// generate read request for get data from server
        /// </summary>
        /// <param name="modified">from which datetime data must be read from server</param>
        /// <returns></returns>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using (new PerfMonitor("GenerateReadRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs"))
            {
                try
                {
                    var args = new List<string>();
                    // The first argument is the fixed short 5 written as text; DataReceived reads
                    // only Args[1], so this slot must stay first to keep the read args at index 1.
                    args.Add(((short)ViewCheckShActions.ReadRequest).ToString());
                    args.Add(new ViewCheckShReadEventArgs() { Modified = modified }.ToString());
                    // A read request is always a single packet with a fresh Guid and no partition,
                    // unlike the other generators which split a collection into a list of packets.
                    return new Packet(PacketType.ViewCheckSh, (short)ViewCheckShActions.ReadRequest, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0);

                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex,
                        "", "GenerateReadRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs");
                    throw;
                }
            }

        }

        /// <summary>
        /// generate read response for read request
        /// </summary>
        /// <param name="items">WebViewCheckSh that is read</param>
        /// <param name="partition"></param>
        /// <param name="isSync">is this response for sync local db or common response to send resulted data</param>
        /// <returns></returns>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebViewCheckSh> items, short partition, bool isSync = false)
        {
            // Null or empty input throws before the try block, so this method throws in that case
            // even though failures inside the try return null instead.
            if (items == null  || items.Count() <= 0)
                throw new NullReferenceException();

            using (new PerfMonitor("GenerateReadResponse", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs"))
            {
                try
                {
                    // This repeats the check above and cannot fail at this point.
                    if (items == null || (items != null && items.Count() == 0))
                        throw new NullReferenceException();

                    return items?.GeneratePackets(PacketType.ViewCheckSh, (short)ViewCheckShActions.ReadResponse, null, isSync, null, partition);

                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex,
                        "", "GenerateReadResponse", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs");
                    // Unlike the delete and save-response generators, a failure here is logged and
                    // returns null rather than rethrowing, so callers must check for null.
                    return null;
                }
            }
        }

        /// <summary>
        /// generate save request for save WebViewCheckSh to server
        /// </summary>
        /// <param name="ViewCheckShs">WebViewCheckSh that want to save</param>
        /// <param name="partitionId"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebViewCheckSh> ViewCheckShs, int partitionId)
        {
            using (new PerfMonitor("GenerateSaveRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs"))
            {
                try
                {
                    if (ViewCheckShs == null || (ViewCheckShs != null && ViewCheckShs.Count() == 0))
                        throw new NullReferenceException();

                    return ViewCheckShs?.GeneratePackets(PacketType.ViewCheckSh, (short)ViewCheckShActions.SaveRequest, null, false, null, partitionId);
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex,
                        "", "GenerateSaveRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs");
                    // Returns null on failure instead of rethrowing, so an empty or null input
                    // yields null after being logged rather than an exception.
                    return null;
                }
            }
        }

        /// <summary>
        /// generate save response for save request
        /// </summary>
        /// <param name="responses">responses for save request of devices</param> 
        /// <returns></returns>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new PerfMonitor("GenerateSaveResponse", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs"))
            {
                try
                {
                    // An empty or null response set throws and is rethrown after logging. The
                    // partition is always 0 for save responses.
                    if (responses == null || (responses != null && responses.Count() == 0))
                        throw new NullReferenceException();

                    // Save responses go out under PacketType.ViewCheckSh with the SaveResponse
                    // action, which DataReceived routes to OnSaveResponse.
                    return responses?.GeneratePackets(PacketType.ViewCheckSh,
                        (short)ViewCheckShActions.SaveResponse, null, false, null, 0);
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex,
                        "", "GenerateSaveResponse", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs");
                    throw;
                }
            }
        }

        /// <summary>
        /// this method call when packet of type WebViewCheckSh was receive from server and action's packet were calculated
        /// </summary>
        /// <param name="pack">received packet</param>
        /// <param name="connectionUniqueId">unique id of specific connection</param>
        /// <param name="connection">information about connection</param>
        /// <returns></returns>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {

            // A disposed instance has had all its event handlers cleared, so incoming packets are
            // rejected before any processing starts.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (new PerfMonitor("DataReceived", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs"))
            {
                try
                {
                    // A missing connection or token ends processing quietly without raising any
                    // event; every case below relies on connection.cancellationToken being
                    // present.
                    if (connection?.cancellationToken == null)
                        return;
                    connection?.cancellationToken.ThrowIfCancellationRequested();

                    switch ((ViewCheckShActions)pack.PacketActions)
                    {
                        case ViewCheckShActions.ReadRequest:
                        {
                            // Read requests carry their arguments in Args[1], matching the layout
                            // built by GenerateReadRequest, where Args[0] holds a short and
                            // Args[1] the serialized ViewCheckShReadEventArgs. A packet with fewer
                            // than two args throws here and is logged by the outer handler.
                            var readEvents = PacketParser.Json.FromJson<ViewCheckShReadEventArgs>(pack.Args[1]);
                            readEvents.ConnectionUniqueId = connectionUniqueId;
                            readEvents.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, readEvents, connection.cancellationToken);
                            break;
                        }
                        case ViewCheckShActions.SaveRequest:
                        {
                            var eventArgs = new ConnectionEventArgs<WebViewCheckSh>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, eventArgs, connection.cancellationToken);
                            break;
                        }
                        case ViewCheckShActions.SaveResponse:
                        {
                            var eventArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, eventArgs, connection.cancellationToken);
                            break;
                        }
                        case ViewCheckShActions.ReadResponse:
                        {
                            var eventArgs = new ConnectionEventArgs<WebViewCheckSh>(pack, connectionUniqueId, connection);
                            // Handler failures for read responses are logged here and swallowed so
                            // the switch still breaks normally; cancellation thrown by a handler
                            // is also caught at this level and therefore never reaches the outer
                            // rethrow.
                            try
                            {
                                // IsSynced on the packet decides which event fires: synced read
                                // responses go to OnSync, all others to OnReadResponse. The same
                                // ConnectionEventArgs instance is used for either path.
                                if (pack.IsSynced)
                                    await Utilities.RaiseEvent(OnSync, this, eventArgs, connection.cancellationToken);
                                else
                                    await Utilities.RaiseEvent(OnReadResponse, this, eventArgs, connection.cancellationToken);
                            }
                            catch (Exception ex)
                            {
                                ErrorLogInstance.StartLog(ex,
                                    "", "DataReceived", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs");
                            }
                            break;
                        }
                        case ViewCheckShActions.DeleteRequest:
                        {
                            // With no delete subscriber the packet is dropped silently and no
                            // event args are built.
                            if (OnDeletedRequest == null)
                                break;
                            var eventArgs = new ConnectionEventArgs<Guid>(pack,connectionUniqueId, connection);
                            // As with read responses, delete handler failures, including
                            // cancellation, are logged and not rethrown.
                            try
                            {
                                await Utilities.RaiseEvent(OnDeletedRequest, this, eventArgs, connection.cancellationToken);
                            }
                            catch (Exception ex)
                            {
                                ErrorLogInstance.StartLog(ex,
                                    "", "DataReceived", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs");
                            }
                            break;
                        }
                        default:
                            // Any action value not handled above ends up here; the exception is
                            // caught by the outer handler below and logged with the packet's JSON,
                            // so an unknown action never propagates to the caller.
                            throw new Exception(string.Format("pack.PacketActions:{0}//{1}", pack.PacketActions.ToString(), pack.ToString(Formatting.None)));

                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex,
                        "", "DataReceived", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs");
                }
            }
        }

        /// <summary>
        /// This flag is excluded from XML and JSON serialization so dispose state never travels
        /// inside a packet.
        /// </summary>
        [XmlIgnore]
            [JsonIgnore]
            public virtual bool IsDisposed { get;protected set; } = false;

            public void Dispose()
            {
                try
                {
                    // Dispose is idempotent: a second call returns at once. IsDisposed is set
                    // before the handlers are cleared, so DataReceived rejects new packets from
                    // this point on.
                    if(IsDisposed)
                        return;
                    IsDisposed = true;
                    // Clearing every event drops all subscriber references. A packet already being
                    // handled has taken its handler before this point and may still complete.
                    if (OnReadRequest != null)
                        OnReadRequest = null;
                    if (OnReadResponse != null)
                        OnReadResponse = null;
                    if (OnSaveRequest != null)
                        OnSaveRequest = null;
                    if (OnSaveResponse != null)
                        OnSaveResponse = null;
                    if (OnDeletedRequest != null)
                        OnDeletedRequest = null;
                    if (OnSync != null)
                        OnSync = null;
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex,
                        "", "Dispose", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\WebViewCheckSh.cs");
                }
            }
        
    }
}
