/*
 * Defines a depot record that also builds and dispatches depot packets. The static Generate
 * methods turn a timestamp, a set of depots or a set of save responses into Packet objects whose
 * first argument is the action code. DataReceived on an instance takes an incoming Packet,
 * switches on its action and raises the matching async event with arguments built from the packet
 * and connection. Handlers subscribe before packets arrive. Dispose marks the instance disposed
 * and drops every handler, after which DataReceived throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;
using System.ComponentModel;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebDepot : Serializable<WebDepot>, IDepot
    {
        public string Name { get; set; } = "";
        public short Id { get; set; }

        /// <summary>
        /// I, N, S, M, D and G forward to Id, Name, Status, Manfi, Description and Guid, so a value
        /// set through either name is seen through both.
        /// </summary>
        public short I
        {
            get => Id;
            set => Id = value;
        }

        public string N
        {
            get => Name;
            set => Name = value;
        }
        /// <summary>
        /// Keep the attribute equal to the initializer: a new instance gets the initializer, while
        /// a serializer that honours DefaultValue treats true as the value it may omit or assume.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        [DefaultValue(true)]
        public bool S
        {
            get => Status;
            set => Status = value;
        }
        [DefaultValue(true)]
        public bool Manfi { get; set; } = true;

        [DefaultValue(true)]
        public bool M
        {
            get => Manfi;
            set => Manfi = value;
        }

        public string Description { get; set; } = "";

        public string D
        {
            get => Description;
            set => Description = value;
        }

        /// <summary>
        /// Each new instance gets a fresh random Guid, which a deserialized or assigned value
        /// replaces.
        /// </summary>
        public Guid Guid { get; set; } = System.Guid.NewGuid();

        public Guid G
        {
            get => Guid;
            set => Guid = value;
        }
        public DateTime Modified { get; set; }

        #region Create Packet functions

        /// <summary>
        /// Builds one packet with no content and two string arguments. Index 0 is the numeric
        /// ReadRequest action code and index 1 carries the modified timestamp. DataReceived on the
        /// receiving side parses Args[1] with Json.FromJson, so the order of the two Add calls
        /// matters. Failures are logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using(new PerfMonitor())
            try
            {
                var argList = new List<string>();
                var type = DepotActions.ReadRequest;
                argList.Add(((short)type).ToString());
                argList.Add(new DepotReadEventArgs { Modified = modified }.ToString());
                return new Packet(PacketType.Depot, (byte)type, null, argList.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                throw;
            }

        }

        /// <summary>
        /// Null or empty items throw NullReferenceException before the try, so that case reaches
        /// the caller unlogged. A failure inside GeneratePackets is logged and the method returns
        /// null, so callers must check for null. On receipt, DataReceived sends ReadResponse
        /// packets whose IsSynced is set to OnSync instead of OnReadResponse.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebDepot> items, bool isSync = false)
        {
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();
            using(new PerfMonitor())
            try
            {
                if(items == null || (items != null && items.Count() == 0))
                {
                    throw new NullReferenceException();
                }
                return items?.GeneratePackets(PacketType.Depot, (byte)DepotActions.ReadResponse, isSync: isSync);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Here a null or empty input is thrown inside the try, so it is logged and then rethrown,
        /// as is any GeneratePackets failure.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebDepot> depots, int partitionId = 0)
        {
            using(new PerfMonitor())
                try
                {
                    if(depots == null || (depots != null && depots.Count() == 0))
                    {
                        throw new NullReferenceException();
                    }
                    return depots?.GeneratePackets(PacketType.Depot, (byte)DepotActions.SaveRequest, partitionId: partitionId);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
        }

        /// <summary>
        /// Same contract as GenerateSaveRequest, but for SaveResponse items.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using(new PerfMonitor())
                try
                {
                    if(responses == null || (responses != null && responses.Count() == 0))
                    {
                        throw new NullReferenceException();
                    }
                    return responses?.GeneratePackets(PacketType.Depot, (byte)DepotActions.SaveResponse);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
        }

        /// <summary>
        /// Null or empty input and any packet-building failure are logged and yield null rather
        /// than an exception. DataReceived raises no event for a received Reset.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebDepot> depots)
        {
            using(new PerfMonitor())
                try
                {
                    if(depots == null || (depots != null && depots.Count() == 0))
                    {
                        throw new NullReferenceException();
                    }
                    return depots.GeneratePackets(PacketType.Depot, (byte)DepotActions.Reset);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    return null;
                }
        }

        #endregion

        /// <summary>
        /// A null packet returns at once, and an unknown code, DyingMessage or Reset raises
        /// nothing. OperationCanceledException propagates, so cancelling the connection's token
        /// reaches the caller; every other exception is logged and swallowed.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (new PerfMonitor())
            {
                // line records how far the method got and is logged with any caught exception; for
                // example, bad JSON in a read request is logged as "Line90".
                var line = 1;
                try
                {
                    line = 2;
                    if (pack == null)
                        return;
                    line = 3;
                    switch ((DepotActions) pack.PacketActions)
                    {
                        default:
                            break;
                        case DepotActions.SaveRequest:
                            line = 50;
                            var saveEventArgs = new ConnectionEventArgs<WebDepot>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, saveEventArgs, connection.cancellationToken);
                            break;
                        case DepotActions.SaveResponse:
                            line = 70;
                            var saveResponseEventArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, saveResponseEventArgs, connection.cancellationToken);
                            break;
                        case DepotActions.ReadRequest:
                            line = 90;
                            // Only read requests parse arguments here: Args[1] is the JSON written
                            // by GenerateReadRequest. The connection id and connection are
                            // attached after parsing so the handler knows which connection sent
                            // it.
                            var e = Json.FromJson<DepotReadEventArgs>(pack.Args[1]);
                            e.ConnectionUniqueId = connectionUniqueId;
                            e.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, e, connection.cancellationToken);
                            break;
                        case DepotActions.ReadResponse:
                            line = 110;
                            var eventArgs = new ConnectionEventArgs<WebDepot>(pack, connectionUniqueId, connection);
                            // Handler failures in this case are logged here instead of reaching
                            // the outer catch, so they are not tagged with Line110; cancellation
                            // still propagates.
                            try
                            {
                                // Exactly one of OnSync or OnReadResponse fires, chosen by
                                // IsSynced; the break skips the ordinary read response.
                                if (pack.IsSynced)
                                {
                                    await Utilities.RaiseEvent(OnSync, this, eventArgs, connection.cancellationToken);
                                    break;
                                }
                                await Utilities.RaiseEvent(OnReadResponse, this, eventArgs, connection.cancellationToken);
                            }
                            catch (OperationCanceledException)
                            {
                                throw;
                            }
                            catch (Exception ex)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                            }
                            break;
                        case DepotActions.DyingMessage:
                        case DepotActions.Reset:
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line{line}");
                }
            }
        }

        public event Func<object, DepotReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebDepot>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebDepot>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebDepot>, Task> OnSync;
        /// <summary>
        /// Sets IsDisposed first so a second call returns at once. It then drops every event
        /// handler so the instance no longer keeps subscribers reachable. Errors are logged, not
        /// thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if(IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                if(OnReadRequest != null)
                {
                    OnReadRequest = null;
                }
                if(OnReadResponse != null)
                {
                    OnReadResponse = null;
                }
                if(OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }
                if(OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }
                if(OnSync != null)
                {
                    OnSync = null;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }
        }
        /// <summary>
        /// Excluded from XML and JSON serialization so the flag never travels with the data; only
        /// this class or a subclass sets it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; } = false;

        private const int ChunckSizeKB = 100;

    }
}
