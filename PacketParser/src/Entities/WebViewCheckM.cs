using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SharedPerformanceEntites.Entities.Interfaces;

namespace PacketParser.Entities
{
    /// <summary>
    /// Check record that both builds its own packets and, as a receiver, raises events for packets
    /// that arrive. After Dispose it rejects further packets.
    /// </summary>
    public class WebViewCheckM : Serializable<WebViewCheckM>,IReceiver, IViewCheckM, IHasGuid, INpDisposable, IDisposable
    {
        public Guid Guid { get; set; }
        public DateTime ResetTime { get; set; }
        public DateTime Modified { get; set; }
        public string BankName { get; set; }
        public decimal Price { get; set; }
        public short Status { get; set; }
        public string STName { get; set; }
        public string DateSanad { get; set; }
        public DateTime DateSanadM { get; set; }
        public string DateCheck { get; set; }
        public DateTime DateCheckM { get; set; }
        public string DateBargashtORVosol { get; set; }
        public DateTime DateBargashtORVosolM { get; set; }
        public string DateToPlace { get; set; }
        public string Place { get; set; }
        public string Description { get; set; }
        public string Number { get; set; }
        public int IDSanad { get; set; }
        public Guid GuidSanad { get; set; }
        public Guid PardakhtGuid { get; set; }
        public int PardakhtId { get; set; }
        public bool Personal { get; set; }
        public string HesabNum { get; set; }
        public string CustomerFullName { get; set; }
        public bool Aval2re { get; set; }
        public long PoshtNomreh { get; set; }
        public Guid VisitorGuid { get; set; }

        /// <summary>
        /// Kept out of XML and JSON so a serialized record never carries the receiver's disposed
        /// state across the wire.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }



        #region events

        public event Func<object, EventArgs.ViewCheckMReadEventArgs, Task> OnReadRequest;

        public event Func<object, EventArgs.ConnectionEventArgs<WebViewCheckM>, Task> OnReadResponse;

        public event Func<object, EventArgs.ConnectionEventArgs<WebViewCheckM>, Task> OnSaveRequest;

        public event Func<object, EventArgs.SaveResponseEventArgs, Task> OnSaveResponse;

        public event Func<object, EventArgs.ConnectionEventArgs<WebViewCheckM>, Task> OnSync;
        /// <summary>
        /// Dispose does not clear this handler, unlike the other five, so subscribers to it stay
        /// attached after disposal.
        /// </summary>
        public event Func<object, EventArgs.ConnectionEventArgs<Guid>, Task> OnDeletedRequest;

        #endregion

        #region packet_genrator

        /// <summary>
        /// This method will be used when the client asked database to delete view checks.
        /// </summary>
        /// <param name="viewCheckM"></param>
        /// <returns></returns>
        public static List<Packet> GenerateDeleteRequest(List<Guid> viewCheckM,int partitionId)
        {
            //start profiling session.
            using (new PerfMonitor())
            {
                // A null or empty list is turned into a NullReferenceException here, logged, and
                // rethrown, so callers always see an exception rather than an empty packet list.
                try
                {
                    //check null reference.
                    if (viewCheckM == null || viewCheckM != null && viewCheckM.Count() == 0) throw new NullReferenceException();
                    //first we should get a byte array data of WebViewCheckM covert that to a Packet class then returen list of Packets.
                    return Utilities.GeneratePackets(viewCheckM, PacketType.ViewCheckMs,
                        (short)ViewCheckMActions.DeleteRequest,partitionId:partitionId);
                }
                catch (Exception ex)
                {
                    //log the error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }


        /// <summary>
        /// This method will be used when the client asked database to delete view checks.
        /// </summary>
        /// <param name="viewCheckM"></param>
        /// <returns></returns>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebViewCheckM> viewCheckM,int partitionId)
        {
            //start profiling session.
            using (new PerfMonitor())
            {
                // Same rule as the Guid overload: empty or null input throws after logging.
                // Count() may enumerate a lazy sequence once before GeneratePackets enumerates it
                // again.
                try
                {
                    //check null reference.
                    if (viewCheckM == null || viewCheckM != null && viewCheckM.Count() == 0) throw new NullReferenceException();
                    //first we should get a byte array data of WebViewCheckM covert that to a Packet class then returen list of Packets.
                    return Utilities.GeneratePackets(viewCheckM, PacketType.ViewCheckMs,
                        (short)ViewCheckMActions.DeleteRequest,partitionId:partitionId);
                }
                catch (Exception ex)
                {
                    //log the error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }

        /// <summary>
        /// This method will be used when the client wants to request the database to send view checks.
        /// </summary>
        /// <param name="modified"></param>
        /// <returns></returns>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            //start profiling session.
            using (new PerfMonitor())
            {
                // Args[0] holds the action code and Args[1] holds the serialized read arguments.
                // DataReceived reads Args[1] for a read request, so this order must be kept.
                try
                {
                    //list of strings for holding the args.
                    var list = new List<string>();
                    //add the argument to arguments.
                    list.Add(((short)ViewCheckMActions.ReadRequest).ToString());
                    //convert the modified property to the string argument to packets args.
                    list.Add(new EventArgs.ViewCheckMReadEventArgs { Modified = modified }.ToString());
                    //then build the packet from the list of args.
                    return new Packet(PacketType.ViewCheckMs, (short)ViewCheckMActions.ReadRequest, null, list.ToArray());
                }
                catch (Exception ex)
                {
                    //log the error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }

        /// <summary>
        /// This method will be used when the server wants to send view checks to the client.
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebViewCheckM> items, short partition, bool isSync = false)
        {
            //check null reference.
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            //start profiling session.
            using (new PerfMonitor())
            {
                // Unlike the delete builders, a failure here is logged and swallowed, and null is
                // returned. Callers must check the result for null.
                try
                {
                    //check null reference.
                    if (items == null || items != null && items.Count() == 0) throw new NullReferenceException();
                    //first we should get a byte array data of WebViewCheckM covert that to a packet class then return it.
                    return Utilities.GeneratePackets(items, PacketType.ViewCheckMs, (short)ViewCheckMActions.ReadResponse,
                        isSync: isSync,partitionId:partition);
                }
                catch (Exception ex)
                {
                    //log the error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    //return 
                    return null;
                }
            }
        }

        /// <summary>
        /// This method will be used when the client wants to save WebViewCheckMs to the database.
        /// </summary>
        /// <param name="viewCheckMs"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebViewCheckM> viewCheckMs,int partitionId)
        {
            // Null or empty input throws inside the try block, and the catch turns that into a
            // null return. So this method returns null instead of throwing.
            using (new PerfMonitor())
            {
                try
                {
                    //check null reference.
                    if (viewCheckMs == null || viewCheckMs != null && viewCheckMs.Count() == 0) throw new NullReferenceException();
                    //first we should get a byte array data of WebViewCheckM covert that to a Packet class then returen list of Packets.
                    return viewCheckMs != null ? Utilities.GeneratePackets(viewCheckMs, PacketType.ViewCheckMs,
                        (short)ViewCheckMActions.SaveRequest,partitionId: partitionId) : null;
                }
                catch (Exception ex)
                {
                    //log the error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    return null;
                }
            }
        }

        /// <summary>
        /// No partition id is passed, so save responses always use GeneratePackets' default
        /// partition. Empty or null input is logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<EventArgs.SaveResponse> responses)
        {
            using (new PerfMonitor())
            {
                try
                {
                    //check null reference.
                    if (responses == null || responses != null && responses.Count() == 0) throw new NullReferenceException();
                    //first we should get a byte array data of the responses covert that to a Packet class then returen list of Packets.
                    return responses != null ? Utilities.GeneratePackets(responses, PacketType.ViewCheckMs,
                        (short)ViewCheckMActions.SaveResponse) : null;
                }
                catch (Exception ex)
                {
                    //log the error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }

        #endregion
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // The disposed check comes before the cancellation check, so a disposed receiver
            // throws ObjectDisposedException even when the connection is already cancelled.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            //throw if the connection was canceled
            connection?.cancellationToken.ThrowIfCancellationRequested();
            using (new PerfMonitor())
            {
                try
                {
                    // A null connection is ignored silently. Every case below dereferences
                    // connection for its cancellation token, so this guard must stay ahead of the
                    // switch.
                    if (connection == null) return;

                    // The action code decides which event is raised. An unknown code reaches the
                    // default case, whose exception is caught and logged below rather than thrown
                    // to the caller.
                    switch ((ViewCheckMActions)pack.PacketActions)
                    {
                        case ViewCheckMActions.SaveResponse:
                            var saveResponseEventArgs = new EventArgs.SaveResponseEventArgs(
                                pack,
                                connectionUniqueId,
                                connection);
                            await Utilities.RaiseEvent(this.OnSaveResponse,
                                this,
                                saveResponseEventArgs, connection.cancellationToken);
                            break;
                        case ViewCheckMActions.ReadRequest:
                            // Only the JSON in Args[1] is read. A packet with fewer than two args
                            // throws, and that exception is logged by the outer catch.
                            var readArgs = PacketParser.Json.FromJson<EventArgs.ViewCheckMReadEventArgs>(pack.Args[1]);
                            readArgs.ConnectionUniqueId = connectionUniqueId;
                            readArgs.Connection = connection;
                            await Utilities.RaiseEvent(this.OnReadRequest,
                                this,
                                readArgs, connection.cancellationToken);
                            break;
                        case ViewCheckMActions.ReadResponse:
                            var conArgs =
                                new EventArgs.ConnectionEventArgs<WebViewCheckM>(pack,
                                    connectionUniqueId,
                                    connection);
                            try
                            {
                                // Sync and ordinary read responses share the same action code. The
                                // packet's IsSynced flag alone routes the packet to OnSync or to
                                // OnReadResponse.
                                if (pack.IsSynced)
                                    await Utilities.RaiseEvent(this.OnSync,
                                        this,
                                        conArgs, connection.cancellationToken);
                                else
                                    await Utilities.RaiseEvent(this.OnReadResponse,
                                        this,
                                        conArgs, connection.cancellationToken);
                            }
                            catch (Exception ex)
                            {
                                //log the error.
                                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                            }
                            break;
                        case ViewCheckMActions.DeleteRequest:
                            // The argument object is built only when someone has subscribed.
                            // Handler failures are logged here, so processing continues for the
                            // caller.
                            if (OnDeletedRequest != null)
                            {
                                var conArgs2 =
                                    new EventArgs.ConnectionEventArgs<Guid>(pack,
                                        connectionUniqueId,
                                        connection);
                                try
                                {
                                    await Utilities.RaiseEvent(this.OnDeletedRequest,
                                        this,
                                        conArgs2, connection.cancellationToken);
                                }
                                catch (Exception ex)
                                {
                                    //log the error.
                                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                                }
                            }

                            break;
                        case ViewCheckMActions.SaveRequest:
                            var args2 = new EventArgs.ConnectionEventArgs<WebViewCheckM>(pack,
                                    connectionUniqueId,
                                    connection);
                            await Utilities.RaiseEvent(this.OnSaveRequest,
                                this,
                                args2, connection.cancellationToken);
                            break;
                        default:
                            throw new Exception($"pack.PacketActions:{pack.PacketActions}//{pack.ToString(Newtonsoft.Json.Formatting.None)}");
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown so the connection can stop. Every other error is
                    // only logged, which means DataReceived completes normally after a failed
                    // handler.
                    throw;
                }
                catch (Exception ex)
                {
                    //log the error.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                }
            }
        }

        public void Dispose()
        {
            try
            {
                if (this.IsDisposed) return;
                // The flag is set first so that a repeated Dispose call returns at once.
                // DataReceived checks the same flag and refuses packets from this point on.
                this.IsDisposed = true;
                if (this.OnReadRequest != null)
                {
                    this.OnReadRequest = null;
                }

                if (this.OnReadResponse != null)
                {
                    this.OnReadResponse = null;
                }

                if (this.OnSaveRequest != null)
                {
                    this.OnSaveRequest = null;
                }

                if (this.OnSaveResponse != null)
                {
                    this.OnSaveResponse = null;
                }
                if (OnSync != null)
                {
                    OnSync = null;
                }
            }
            catch (Exception ex)
            {
                //log the error.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

    }
}
