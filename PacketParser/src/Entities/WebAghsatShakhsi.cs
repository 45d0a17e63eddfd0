/*
 * Describes one record as a serializable entity that also acts as a packet receiver. Static
 * generators turn record lists, key lists or save results into packets of type Aghsat, each tagged
 * with an AghsatShakhsiActions code, through Utilities.GeneratePackets. A receiver instance takes
 * incoming packets in DataReceived, switches on that code and awaits the event subscribed for it.
 * The generators and DataReceived time themselves with a PerfMonitor disposed in finally and log
 * failures to WebErrorLog under SourceFileName. Dispose marks the instance disposed and drops all
 * handlers, after which DataReceived refuses work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;

namespace PacketParser.Entities
{
    /// <summary>
    /// One type plays two roles: it is the record sent in packets, and it dispatches the packets
    /// that concern such records.
    /// </summary>
    [Serializable]
    public class WebAghsatShakhsi : Serializable<WebAghsatShakhsi>, IAghsatShakhsi, IReceiver, SharedPerformanceEntites.Entities.Interfaces.INpDisposable, IDisposable
    {
        /// <summary>
        /// Passed with each method name to PerfMonitor and to the error log, so entries can be
        /// traced to this file.
        /// </summary>
        private const string SourceFileName = "WebAghsatShakhsi.cs";
        public System.Guid Guid { get; set; }
        public System.DateTime Modified { get; set; }
        public int ID2 { get; set; }
        public System.Guid TafsilGuid { get; set; }
        public System.Guid MoeinGuid { get; set; }
        public HesabType HType { get; set; }
        public string Description { get; set; }
        public System.DateTime DateSarResid { get; set; }
        public System.DateTime DateM { get; set; }
        public System.Guid UserGuid { get; set; }
        public System.Guid PardakhtGuid { get; set; }
        public decimal Price { get; set; }
        public System.DateTime ResetTime { get; set; }


        #region Events
        /// <summary>
        /// There is one event per action code handled in DataReceived. Each is raised only when it
        /// has subscribers, with this instance as sender, and is awaited through
        /// Utilities.RaiseEvent with the connection's cancellation token.
        /// </summary>
        public event Func<object, PacketParser.EventArgs.AghsatShakhsiReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebAghsatShakhsi>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebAghsatShakhsi>, Task> OnSaveRequest;
        public event Func<object, PacketParser.EventArgs.SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebAghsatShakhsi>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeletedRequest;


        #endregion

        #region Packet Generatore
        /// <summary>
        /// Builds DeleteRequest packets from bare keys for the given partition. A null or empty
        /// sequence throws NullReferenceException inside the try, so it is logged and rethrown like
        /// any GeneratePackets failure. Count() walks the sequence once, and GeneratePackets walks
        /// it again.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> aghsats, int partitionId)
        {
            PerfMonitor monitor = new PerfMonitor("GenerateDeleteRequest", SourceFileName);
            try
            {
                if (aghsats == null || aghsats.Count() <= 0) throw new System.NullReferenceException();
                return aghsats != null
                    ? PacketParser.Utilities.GeneratePackets(aghsats, PacketType.Aghsat,
                        (short)AghsatShakhsiActions.DeleteRequest, null, false, null, partitionId)
                    : null;
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "GenerateDeleteRequest", SourceFileName);

                throw;
            }
            finally { monitor.Dispose(""); }
        }

        /// <summary>
        /// Works like the key overload but passes whole records to GeneratePackets under the same
        /// DeleteRequest code and partition.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<WebAghsatShakhsi> aghsats, int partitionId)
        {
            PerfMonitor monitor = new PerfMonitor("GenerateDeleteRequest", SourceFileName);
            try
            {
                if (aghsats == null || aghsats.Count() <= 0) throw new System.NullReferenceException();
                return aghsats != null
                    ? PacketParser.Utilities.GeneratePackets(aghsats, PacketType.Aghsat,
                        (short)AghsatShakhsiActions.DeleteRequest, null, false, null, partitionId)
                    : null;
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "GenerateDeleteRequest", SourceFileName);

                throw;
            }
            finally { monitor.Dispose(""); }
        }


        /// <summary>
        /// Builds a single ReadRequest packet with a fresh Guid for each call. The argument buffer
        /// holds the action code as text at index 0 and the read arguments carrying modified at
        /// index 1. DataReceived reads index 1 back with Json.FromJson, so the two positions must
        /// stay in step, and that ToString output must parse back into AghsatShakhsiReadEventArgs.
        /// </summary>
        public static Packet GenerateReadRequest(int requestedUId, DateTime modified)
        {
            PerfMonitor monitor = new PerfMonitor("GenerateReadRequest", SourceFileName);
            try
            {
                List<string> buffer = new List<string>
            {
                ((short) AghsatShakhsiActions.ReadRequest).ToString(),
            };
                buffer.Add(new PacketParser.EventArgs.AghsatShakhsiReadEventArgs() { Modified = modified }.ToString());

                return new Packet(PacketType.Aghsat, (short)AghsatShakhsiActions.ReadRequest, null, buffer.ToArray(), 0, 1, Guid.NewGuid(), false, 0);
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "GenerateReadRequest", SourceFileName);

                throw;
            }
            finally { monitor.Dispose(""); }
        }

        /// <summary>
        /// Builds ReadResponse packets for a partition and passes isSync through to
        /// GeneratePackets. The null-or-empty check sits before the try, so that
        /// NullReferenceException reaches the caller without being logged. A failure inside
        /// GeneratePackets is logged and yields null rather than being rethrown, so callers must
        /// handle a null result.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebAghsatShakhsi> items, int partitionId, bool isSync = false)
        {
            if (items == null || items.Count() <= 0) throw new System.NullReferenceException();

            PerfMonitor monitor = new PerfMonitor("GenerateReadResponse", SourceFileName);
            try
            {
                return items != null
                    ? PacketParser.Utilities.GeneratePackets(items, PacketType.Aghsat,
                        (short)AghsatShakhsiActions.ReadResponse, null, isSync: isSync, partitionId: partitionId)
                    : null;
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "GenerateReadResponse", SourceFileName);

                return null;
            }
            finally { monitor.Dispose(""); }
        }

        /// <summary>
        /// Builds SaveRequest packets for a partition. Null or empty input and generation failures
        /// are both logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebAghsatShakhsi> aghsatShakhsis, int partitionId)
        {
            PerfMonitor monitor = new PerfMonitor("GenerateSaveRequest", SourceFileName);
            try
            {
                if (aghsatShakhsis == null || aghsatShakhsis.Count() <= 0) throw new System.NullReferenceException();

                return aghsatShakhsis != null
                    ? PacketParser.Utilities.GeneratePackets(aghsatShakhsis, PacketType.Aghsat,
                        (short)AghsatShakhsiActions.SaveRequest, partitionId: partitionId)
                    : null;
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "GenerateSaveRequest", SourceFileName);

                throw;
            }
            finally { monitor.Dispose(""); }
        }

        /// <summary>
        /// Wraps save results, not records, as SaveResponse packets. No partition is passed, so
        /// GeneratePackets falls back to its default for that parameter. Null or empty input is
        /// logged and rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            PerfMonitor monitor = new PerfMonitor("GenerateSaveResponse", SourceFileName);
            try
            {
                if (responses == null || responses.Count() <= 0) throw new System.NullReferenceException();

                return responses != null
                    ? PacketParser.Utilities.GeneratePackets(responses, PacketType.Aghsat,
                        (short)AghsatShakhsiActions.SaveResponse)
                    : null;
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "GenerateSaveResponse", SourceFileName);

                throw;
            }
            finally { monitor.Dispose(""); }
        }

        /// <summary>
        /// Builds Reset packets from records. Unlike most generators, any failure inside the try,
        /// including null or empty input, is logged and turned into a null return instead of an
        /// exception.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebAghsatShakhsi> aghsatShakhsis)
        {
            PerfMonitor monitor = new PerfMonitor("GenerateReset", SourceFileName);
            try
            {

                if (aghsatShakhsis == null || aghsatShakhsis.Count() <= 0) throw new System.NullReferenceException();

                return PacketParser.Utilities.GeneratePackets(aghsatShakhsis, PacketType.Aghsat, (short)AghsatShakhsiActions.Reset);
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "GenerateReset", SourceFileName);

                return null;
            }
            finally { monitor.Dispose(); }
        }

        #endregion

        #region Data Processing

        /// <summary>
        /// Dispatches one incoming packet by casting its PacketActions to AghsatShakhsiActions.
        /// Codes with no case here are ignored, and so are cases with no subscriber. A disposed
        /// instance throws ObjectDisposedException before the try, so that is not logged. Inside,
        /// cancellation is always rethrown, while any other exception is logged and swallowed, so
        /// the returned task still completes normally.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed) throw new System.ObjectDisposedException(GetType().Name);

            PerfMonitor monitor = new PerfMonitor("DataReceived", SourceFileName);
            try
            {
                switch (((AghsatShakhsiActions)pack.PacketActions))
                {
                    case AghsatShakhsiActions.SaveRequest:
                        if (OnSaveRequest != null)
                        {
                            var args = new ConnectionEventArgs<WebAghsatShakhsi>(pack, connectionUniqueId, connection);
                            await PacketParser.Utilities.RaiseEvent(OnSaveRequest, this, args,  connection.cancellationToken);
                        }
                        break;
                    case AghsatShakhsiActions.SaveResponse:
                        if (OnSaveResponse != null)
                        {
                            var args = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await PacketParser.Utilities.RaiseEvent(OnSaveResponse, this, args, connection.cancellationToken);
                        }
                        break;
                    case AghsatShakhsiActions.ReadRequest:
                        if (OnReadRequest != null)
                        {
                            // These args carry the connection and the modified time that
                            // GenerateReadRequest wrote in the packet's read arguments.
                            var args = new PacketParser.EventArgs.AghsatShakhsiReadEventArgs() { ConnectionUniqueId = connectionUniqueId, Connection = connection, Modified = Json.FromJson<PacketParser.EventArgs.AghsatShakhsiReadEventArgs>(pack.Args[1]).Modified };
                            await PacketParser.Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                        }
                        break;
                    case AghsatShakhsiActions.ReadResponse:
                        // This branch is entered when either event has subscribers, but only the
                        // one matching pack.IsSynced is raised.
                        if (OnReadResponse != null || OnSync != null)
                        {
                            var args = new ConnectionEventArgs<WebAghsatShakhsi>(pack, connectionUniqueId, connection);
                            try
                            {
                                // Synced packets go to OnSync and all others to OnReadResponse. A
                                // handler failure other than cancellation is logged here so the
                                // outer catch does not also see it.
                                if (pack.IsSynced)
                                    await PacketParser.Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken);
                                else
                                    await PacketParser.Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);
                            }
                            catch (OperationCanceledException)
                            {
                                throw;
                            }
                            catch (System.Exception exp)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "DataReceived", SourceFileName);
                            }
                        }
                        break;
                    case AghsatShakhsiActions.DeleteRequest:
                        if (OnDeletedRequest != null)
                        {
                            ConnectionEventArgs<Guid> args = new ConnectionEventArgs<Guid>(pack,
                                connectionUniqueId, connection);

                            try
                            {
                                // Handler failures other than cancellation are logged and do not reach the caller.
                                await PacketParser.Utilities.RaiseEvent(OnDeletedRequest, this, args, connection.cancellationToken);
                            }
                            catch (OperationCanceledException)
                            {
                                throw;
                            }
                            catch (System.Exception exp)
                            {
                                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "DataReceived", SourceFileName);
                            }
                        }
                        break;
                }
            }
            catch (OperationCanceledException) { throw; }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "DataReceived", SourceFileName);
            }
            finally { monitor.Dispose(""); }
        }
        #endregion

        #region Server
        public ServerStatusForClient ServerStatus { get; set; }
        public System.DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        #endregion

    #region IDisposable Support
    /// <summary>
    /// Kept out of binary, XML and JSON serialization, so a copy made by serializing starts as not
    /// disposed. The protected setter lets only this type and subclasses mark it.
    /// </summary>
    [field: NonSerialized]
        [System.Xml.Serialization.XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }
        /// <summary>
        /// Calling it twice is harmless: IsDisposed is set before the handlers are cleared, so a
        /// second call returns at once. Clearing all six events drops this instance's references to
        /// its handlers. A failure here is logged and not rethrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;

                if (OnReadRequest != null) OnReadRequest = null;
                if (OnReadResponse != null) OnReadResponse = null;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                if (OnSync != null) OnSync = null;
                if (OnDeletedRequest != null) OnDeletedRequest = null;
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp,"", "Dispose", SourceFileName);
            }

        }


        #endregion
    }
}
