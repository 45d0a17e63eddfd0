/*
 * Builds and dispatches network packets for tafsil levels, and also carries one level's data. The
 * static Generate methods turn a read cut-off, a set of levels or a set of save results into
 * Packet objects. Each packet is tagged PacketType.TafsilLevel with a TafsilLevelActions code,
 * built inside a PerfMonitor scope, with failures logged through WebErrorLog. On the receiving
 * side, DataReceived casts the incoming action code and raises the matching event, awaiting
 * handlers with the connection's cancellation token. Dispose marks the instance disposed and
 * clears all five events, after which DataReceived throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;

namespace PacketParser.Entities
{
    /// <summary>
    /// رشته حسابداری
    /// </summary>
    public class WebTafsilLevel : Serializable<WebTafsilLevel>, ITafsilLevel, IHasGuid, INpDisposable, IDisposable
    {
        /// <summary>
        /// </summary>
        /// <param name="requestedUId"></param>
        /// <param name="modified"></param>
        /// <returns></returns>
        public static Packet GenerateReadRequest(int requestedUId, DateTime modified)
        {
            // The PerfMonitor object is disposed when the using block exits, whether the method
            // returns or throws.
            using (new PerfMonitor("GenerateReadRequest"))
            {
                try
                {
                    // The argument list has two entries in a fixed order. Entry 0 is the action
                    // code as text, and entry 1 is the serialized read arguments.
                    List<string> strings = new List<string>();

                    // DataReceived reads the cut-off from Args[1], so the action code must stay
                    // first and the read arguments second.
                    int type = (int) TafsilLevelActions.ReadRequest;
                    strings.Add(type.ToString());


                    // Only Modified is set here. The receiver fills ConnectionUniqueId and
                    // Connection from its own live connection, not from the packet.
                    strings.Add(
                        new TafsilLevelReadEventArgs
                        {
                            Modified = modified
                        }.ToString()
                        );

                    // The action code is passed again as the packet's action, which is what
                    // DataReceived switches on. Each call also passes a new Guid.NewGuid(), so no
                    // two calls share that value.
                    return new Packet(PacketType.TafsilLevel,
                                      (short) TafsilLevelActions.ReadRequest, null, strings.ToArray(), 0, 1, Guid.NewGuid());
                }
                catch (Exception ex)
                {
                    // The error is logged and then rethrown, so the caller still sees the failure.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        /// <exception cref="NullReferenceException"></exception>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebTafsilLevel> items, bool isSync = false)
        {
            // A null or empty sequence throws NullReferenceException before any packet is built.
            // Count() enumerates the whole sequence, and GeneratePackets enumerates it again, so a
            // lazy source is evaluated twice.
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }

            using (new PerfMonitor("GenerateReadResponse"))
            {
                try
                {
                    // isSync is handed to GeneratePackets. On the receiving side, DataReceived
                    // sends ReadResponse packets that have IsSynced set to OnSync instead of
                    // OnReadResponse.
                    return items == null
                               ? null
                               : items.GeneratePackets(PacketType.TafsilLevel, (short) TafsilLevelActions.ReadResponse, null,
                                                       isSync);
                }
                catch (Exception ex)
                {
                    // Unlike GenerateReadRequest and the save builders, a failure here is logged
                    // and returns null instead of rethrowing, so callers must check the result for
                    // null.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="levels"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebTafsilLevel> levels, int partitionId = 0)
        {
            using (new PerfMonitor("GenerateSaveRequest"))
            {
                try
                {
                    // A null levels argument yields null instead of throwing, while an empty
                    // sequence still goes to GeneratePackets. The sync flag is fixed to false and
                    // partitionId is forwarded.
                    return levels == null
                               ? null
                               : levels.GeneratePackets(PacketType.TafsilLevel, (short) TafsilLevelActions.SaveRequest, null, false, null, partitionId);
                }
                catch (Exception ex)
                {
                    // The error is logged and rethrown, unlike GenerateReadResponse and
                    // GenerateReset, which log and return null.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="responses"></param>
        /// <returns></returns>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using (new PerfMonitor("GenerateSaveResponse"))
            {
                try
                {
                    // The input is save results, not levels. The SaveResponse action code is what
                    // makes DataReceived wrap these packets in SaveResponseEventArgs and raise
                    // OnSaveResponse.
                    return responses == null
                               ? null
                               : responses.GeneratePackets(PacketType.TafsilLevel, (short) TafsilLevelActions.SaveResponse);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        public static List<Packet> GenerateReset(IEnumerable<WebTafsilLevel> levels)
        {
            using (new PerfMonitor("GenerateReset"))
            {
                try
                {
                    // There is no null guard on levels. Any exception from GeneratePackets is
                    // logged and becomes a null result rather than propagating to the caller.
                    return levels.GeneratePackets(PacketType.TafsilLevel, (short)TafsilLevelActions.Reset);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pack"></param>
        /// <param name="connectionUniqueId"></param>
        /// <param name="connection"></param>
        /// <exception cref="OperationCanceledException"></exception>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Checked before any work, because Dispose has already cleared every event. A disposed
            // instance therefore rejects packets with an exception instead of silently dropping
            // them.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (new PerfMonitor("DataReceived"))
            {
                try
                {
                    // The packet's action number is cast to TafsilLevelActions. Codes with no case
                    // below, including Reset, fall through without raising any event or logging
                    // anything.
                    switch ((TafsilLevelActions) pack.PacketActions)
                    {
                        case TafsilLevelActions.SaveRequest:
                        {
                            // With no subscriber the method returns at once, and nothing is
                            // logged.
                            if (OnSaveRequest == null) return;
                            // Handlers receive the packet together with the connection's unique id
                            // and ConnectionData.
                            ConnectionEventArgs<WebTafsilLevel> param = new ConnectionEventArgs<WebTafsilLevel>(pack,
                                                                                                                connectionUniqueId,
                                                                                                                connection);
                            // The handler is awaited with the connection's cancellation token. An
                            // OperationCanceledException that escapes is rethrown by the outer
                            // catch, while any other exception is only logged.
                            await OnSaveRequest.RaiseEvent(this, param,
                                                           connection.cancellationToken);
                            break;
                        }
                        case TafsilLevelActions.SaveResponse:
                        {
                            if (OnSaveResponse == null) return;
                            // Save results arrive as SaveResponseEventArgs rather than
                            // ConnectionEventArgs, matching what GenerateSaveResponse packed.
                            var param = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await OnSaveResponse.RaiseEvent(this, param,
                                                            connection.cancellationToken);
                            break;
                        }
                        case TafsilLevelActions.ReadRequest:
                        {
                            if (OnReadRequest == null) return;
                            // Read requests pass the connection details and the Modified cut-off
                            // that GenerateReadRequest wrote in the packet's read arguments.
                            var param = new TafsilLevelReadEventArgs
                            {
                                ConnectionUniqueId = connectionUniqueId,
                                Connection = connection,
                                Modified = Json.FromJson<TafsilLevelReadEventArgs>(pack.Args[1]).Modified
                            };
                            // Reached only if the args above were built successfully. An exception
                            // while reading or parsing Args[1] goes to the outer catch and is
                            // logged, and no handler runs.
                            await OnReadRequest.RaiseEvent(this, param,
                                                           connection.cancellationToken);
                            break;
                        }
                        case TafsilLevelActions.ReadResponse:
                        {
                            // The early return requires both events to be empty, because the
                            // choice between them depends on pack.IsSynced below.
                            if (OnReadResponse == null && OnSync == null) return;
                            ConnectionEventArgs<WebTafsilLevel> param = new ConnectionEventArgs<WebTafsilLevel>(pack,
                                                                                            connectionUniqueId,
                                                                                            connection);
                            // This inner try logs handler failures itself, so they never reach the
                            // outer catch. That includes an OperationCanceledException, which is
                            // logged here instead of being rethrown as on the other paths.
                            try
                            {
                                // A packet flagged IsSynced goes to OnSync and any other packet to
                                // OnReadResponse, so exactly one of the two handles it.
                                if (pack.IsSynced)
                                {
                                    await OnSync.RaiseEvent(this, param,
                                                            connection.cancellationToken);
                                }
                                else
                                {
                                    await OnReadResponse.RaiseEvent(this, param,
                                                                    connection.cancellationToken);
                                }
                            }
                            catch (Exception e)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(e);
                            }
                            break;
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown to the awaiting caller. Every other exception from
                    // the SaveRequest, SaveResponse and ReadRequest paths falls to the next catch,
                    // where it is logged and swallowed.
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        #region Events

        /// <summary>
        /// درخواست واکشی
        /// </summary>
        public event Func<object, TafsilLevelReadEventArgs, Task> OnReadRequest;

        /// <summary>
        /// پاسخ واکشی
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebTafsilLevel>, Task> OnReadResponse;

        /// <summary>
        /// درخواست ذخیره سازی
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebTafsilLevel>, Task> OnSaveRequest;

        /// <summary>
        /// پاسخ ذخیره سازی
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// Raised in place of OnReadResponse when a ReadResponse packet has IsSynced set. It is
        /// also one of the five events that Dispose clears.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebTafsilLevel>, Task> OnSync;

        #endregion

        #region Dispose

        /// <summary>
        /// Excluded from XML and JSON output, so disposal state does not travel with serialized
        /// level data. The protected setter lets subclasses mark disposal too.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        /// <summary>
        /// 
        /// </summary>
        /// <exception cref="Exception"></exception>
        public void Dispose()
        {
            // Only the first call does any work. Later calls see IsDisposed already true and
            // return at once.
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // Set before the events are cleared, so DataReceived rejects packets from this
                // point on, and a repeated Dispose returns early even if clearing stopped
                // part-way.
                IsDisposed = true;

                if (OnReadRequest != null)
                {
                    // Assigning null to an event inside its declaring class clears the backing
                    // delegate and so drops every subscriber of that event.
                    OnReadRequest = null;
                }

                if (OnReadResponse != null)
                {
                    OnReadResponse = null;
                }

                if (OnSaveRequest != null)
                {
                    OnSaveRequest = null;
                }

                if (OnSaveResponse != null)
                {
                    OnSaveResponse = null;
                }

                if (OnSync != null)
                {
                    OnSync = null;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so Dispose does not throw to its caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        #region Implementation of IEntity

        /// <summary>
        /// Guid has no initializer, unlike WebSanad, so a new level starts with Guid.Empty until
        /// one is assigned.
        /// </summary>
        public Guid Guid { get; set; }

        #endregion

        #region Implementation of ITafsilLevel

        public string Name { get; set; }
        public string Description { get; set; }
        public string Tbl { get; set; }
        /// <summary>
        /// CodeMin and CodeMax are independent longs, and nothing here requires CodeMin to be at
        /// most CodeMax.
        /// </summary>
        public long CodeMin { get; set; }
        public long CodeMax { get; set; }
        public bool Checked { get; set; }
        public bool Status { get; set; }
        /// <summary>
        /// Each of the nine Moein Guid members is a separate value and defaults to Guid.Empty until
        /// assigned.
        /// </summary>
        public Guid MoeinGuid { get; set; }
        public Guid MoeinSellGuid { get; set; }
        public Guid MoeinBuyGuid { get; set; }
        public Guid MoeinBackSellGuid { get; set; }
        public Guid MoeinBackBuyGuid { get; set; }
        public Guid MoeinReceptionGuid { get; set; }
        public Guid MoeinPardakhtGuid { get; set; }
        public Guid MoeinAmaniMaNazdDigaranGuid { get; set; }
        public Guid MoeinAmaniDigaranNazdMaGuid { get; set; }
        public DateTime Modified { get; set; }

        #endregion
    }
}
