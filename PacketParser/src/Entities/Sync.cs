/*
 * Builds Sync packets, dispatches received Sync packets to awaited events, and carries
 * per-connection sync state. Each static Generate method puts the SyncActions code as text in
 * Args[0] and an event-args object's ToString() text in Args[1]. DataReceived chooses its case
 * from the packet's action field and reads Args[1] back with Json.FromJson before raising the
 * matching event. Each state property has a short-named twin over the same value. Map copies that
 * state between two instances, and MapList applies it across a sequence.
 */
using Newtonsoft.Json;
using PacketParser.EventArgs;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
namespace PacketParser.Entities
{
    public class Sync : IReceiver, IItemMapper<Sync, Sync>
    {
        public event Func<object, SyncDoneEventArgs, Task> OnSyncDone;
        public event Func<object, DeleteResponseEventArgs, Task> OnDeleteResponse;
        public event Func<object, SyncResetEventArgs, Task> OnSyncReset;
        public event Func<object, SyncResetDoneEventArgs, Task> OnSyncResetDone;
        public event Func<object, SyncDoneResponseEventArgs, Task> OnSyncDoneResponse;
        /// <summary>
        /// Only the entity part travels, inside Args[1], and there is no payload. A failure is
        /// logged and null is returned.
        /// </summary>
        static public Packet GenerateSyncResetDone(EntityPart syncPart)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateSyncResetDone));
            try
            {
                var lstActionsList = new List<string>();
                lstActionsList.Add(((short)SyncActions.StateChange).ToString());
                var t = new SyncResetDoneEventArgs { SyncPart = syncPart };
                lstActionsList.Add(t.ToString());

                return new Packet(PacketType.Sync, (int)SyncActions.ResetDone, null, lstActionsList.ToArray(), 0, 1, Guid.NewGuid());

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        /// <summary>
        /// A null sync throws ArgumentNullException inside the try, so it is logged and the method
        /// returns null instead of throwing to the caller. The sync object becomes the JSON
        /// payload, and the previous and next states travel in Args[1].
        /// </summary>
        static public Packet GenerateConnectionStateChanged(Sync sync, ConnectionState previous, ConnectionState next)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateConnectionStateChanged));
            try
            {
                if (sync == null)
                    throw new ArgumentNullException(nameof(sync));
                var lstActionsList = new List<string>();
                lstActionsList.Add(((short)SyncActions.StateChange).ToString());
                var t = new SyncStateChangedEventArgs { PreviousState = previous, NextState = next };
                lstActionsList.Add(t.ToString());

                return new Packet(PacketType.Sync, (int)SyncActions.StateChange, Json.ToBytesJson(sync), lstActionsList.ToArray(), 0, 1, Guid.NewGuid());

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                perfMonitor.Dispose("");
            }
        }

        /// <summary>
        /// The args fix Part 0, TotalParts 1 and an empty reference id. On receipt, DataReceived
        /// overwrites those three with the packet's own values, so only SyncPart and PartitionId
        /// actually come through from Args[1].
        /// </summary>
        static public Packet GenerateSyncDone(EntityPart syncPart, int partitionId)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateSyncDone));
            try
            {
                var lstActionsList = new List<string>();
                lstActionsList.Add(((short)SyncActions.Done).ToString());


                var t = new SyncDoneEventArgs
                {
                    Part = 0,
                    TotalParts = 1,
                    PacketReferenceId = Guid.Empty,
                    SyncPart = syncPart,
                    PartitionId = partitionId
                };
                lstActionsList.Add(t.ToString());

                return new Packet(PacketType.Sync, (int)SyncActions.Done, null, lstActionsList.ToArray(), 0, 1, Guid.Empty);


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                perfMonitor.Dispose("");
            }
        }

        /// <summary>
        /// Uses the same args shape as GenerateSyncDone, under the Delete action code.
        /// </summary>
        static public Packet GenerateDeleteResponse(EntityPart syncPart, int partitionId)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateDeleteResponse));
            try
            {
                var lstActionsList = new List<string>();
                lstActionsList.Add(((short)SyncActions.Delete).ToString());


                var t = new SyncDoneEventArgs
                {
                    Part = 0,
                    TotalParts = 1,
                    PacketReferenceId = Guid.Empty,
                    SyncPart = syncPart,
                    PartitionId = partitionId
                };
                lstActionsList.Add(t.ToString());

                return new Packet(PacketType.Sync, (int)SyncActions.Delete, null, lstActionsList.ToArray(), 0, 1, Guid.Empty);


            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                perfMonitor.Dispose("");
            }
        }


        /// <summary>
        /// The reset items travel inside Args[1]. Unlike the four methods above, this one logs a
        /// failure and rethrows it, so callers see the exception rather than null.
        /// </summary>
        static public Packet GenerateSyncReset(EntityPart part, List<SyncResetItem> items)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateSyncReset));
            try
            {
                var id = Guid.NewGuid();
                var lstActionsList = new List<string>();
                lstActionsList.Add(((short)SyncActions.Reset).ToString());
                var t = new SyncResetEventArgs { Part = 0, TotalParts = 1, PacketReferenceId = id, EntityPart = part, SyncResetItems = items };
                lstActionsList.Add(t.ToString());


                return new Packet(PacketType.Sync, (int)SyncActions.Reset, null, lstActionsList.ToArray(), 0, 1, Guid.Empty);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                perfMonitor.Dispose("");
            }
        }

        /// <summary>
        /// Like GenerateSyncReset, this method logs and rethrows on failure; the SyncInformation
        /// travels inside Args[1].
        /// </summary>
        static public Packet GenerateSyncDoneResponse(SyncInformation Syncinfo)
        {
            PerfMonitor perfMonitor = new PerfMonitor(nameof(GenerateSyncDoneResponse));
            try
            {

                var id = Guid.NewGuid();
                var lstActionsList = new List<string>();
                lstActionsList.Add(((int)SyncActions.SyncDoneResponse).ToString());
                var t = new SyncDoneResponseEventArgs { Part = 0, TotalParts = 1, PacketReferenceId = id, SyncInfo = Syncinfo };
                lstActionsList.Add(t.ToString());


                return new Packet(PacketType.Sync, (int)SyncActions.SyncDoneResponse, null, lstActionsList.ToArray(), 0, 1, Guid.Empty);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                perfMonitor.Dispose("");
            }
        }

        /// <summary>
        /// Switches on pack.PacketActions, not on Args[0]. Every handled case reads pack.Args[1],
        /// so Args needs at least two entries. Connection is dereferenced for its token, so it must
        /// not be null. If either rule is broken, the exception is logged with the current line
        /// marker.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            // This marker goes into the error log: a failure while deserializing a Done payload is
            // logged as Line:101, and one in the Reset case as Line:200.
            int line = 1;
            PerfMonitor perfMonitor = new PerfMonitor(nameof(DataReceived));
            try
            {
                switch ((SyncActions)pack.PacketActions)
                {
                    case SyncActions.Done:
                        line = 100;

                        // With no subscriber there is nothing to do, so the payload is not
                        // deserialized at all.
                        if (OnSyncDone == null)
                        {
                            return;
                        }
                        line = 101;
                        var t = Json.FromJson<SyncDoneEventArgs>(pack.Args[1], true);
                        // A null Done payload still raises the event, with fresh args filled only
                        // from the packet and the connection.
                        if (t == null)
                            t = new SyncDoneEventArgs();
                        line = 102;
                        t.ConnectionUniqueId = ConnectionUniqueId;
                        line = 103;
                        t.Connection = Connection;
                        // Part, TotalParts and the reference id come from the packet and replace
                        // whatever Args[1] carried; the other cases do the same.
                        t.Part = pack.Part;
                        t.TotalParts = pack.TotalParts;
                        t.PacketReferenceId = pack.PacketReferenceId;
                        await Utilities.RaiseEvent(OnSyncDone, this, t, Connection.cancellationToken);

                        break;
                    case SyncActions.Reset:
                        line = 200;

                        if (OnSyncReset == null)
                        {
                            return;
                        }

                        var resetArgs = Json.FromJson<SyncResetEventArgs>(pack.Args[1], true);
                        resetArgs.ConnectionUniqueId = ConnectionUniqueId;
                        resetArgs.Connection = Connection;
                        resetArgs.Part = pack.Part;
                        resetArgs.TotalParts = pack.TotalParts;
                        resetArgs.PacketReferenceId = pack.PacketReferenceId;
                        await Utilities.RaiseEvent(OnSyncReset, this, resetArgs, Connection.cancellationToken);
                        break;
                    case SyncActions.ResetDone:
                        line = 300;

                        if (OnSyncResetDone == null)
                        {
                            return;
                        }

                        var resetDoneArgs = Json.FromJson<SyncResetDoneEventArgs>(pack.Args[1], true);
                        resetDoneArgs.ConnectionUniqueId = ConnectionUniqueId;
                        resetDoneArgs.Connection = Connection;
                        resetDoneArgs.TotalParts = pack.TotalParts;
                        resetDoneArgs.PacketReferenceId = pack.PacketReferenceId;
                        resetDoneArgs.Part = pack.Part;
                        await Utilities.RaiseEvent(OnSyncResetDone, this, resetDoneArgs, Connection.cancellationToken);
                        break;
                    case SyncActions.SyncDoneResponse:
                        line = 400;

                        var doneResponseArgs = Json.FromJson<SyncDoneResponseEventArgs>(pack.Args[1], true);
                        doneResponseArgs.ConnectionUniqueId = ConnectionUniqueId;
                        doneResponseArgs.Connection = Connection;
                        doneResponseArgs.Part = pack.Part;
                        doneResponseArgs.TotalParts = pack.TotalParts;
                        doneResponseArgs.PacketReferenceId = pack.PacketReferenceId;
                        await Utilities.RaiseEvent(OnSyncDoneResponse, this, doneResponseArgs, Connection.cancellationToken);
                        break;

                    default:
                        break;


                }

                return;

            }
            catch (OperationCanceledException)
            {
                // Cancellation propagates to the caller. Any other exception is logged with the
                // line marker and swallowed.
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                return;
            }
            finally
            {
                perfMonitor.Dispose("");
            }
        }

        /// <summary>
        /// Because it is held by a nested class, the shared instance is created on the first read
        /// of SyncInstance.
        /// </summary>
        public static Sync SyncInstance => NestedSync.instance;

        public Guid Token { get; set; }
        public int HashId { get; set; }
        /// <summary>
        /// HI, DI, UI, UAC, DbG, InT, LaSy, SIn, Dets, HashD and IsOn each read and write the same
        /// value as the long-named property just before them. For example, setting HI to 5 makes
        /// HashId 5.
        /// </summary>
        public int HI { get => HashId; set => HashId = value; }
        public short DepId { get; set; }
        public short DI { get => DepId; set => DepId = value; }
        public int UserId { get; set; }
        public int UI { get => UserId; set => UserId = value; }
        public short UserAccId { get; set; }
        public short UAC { get => UserAccId; set => UserAccId = value; }
        public long Lk { get; set; }
        public long Ime { get; set; }
        public Guid DbGuid { get; set; }
        public Guid DbG { get => DbGuid; set => DbGuid = value; }
        public DateTime InsertTime { get; set; }
        public DateTime InT { get => InsertTime; set => InsertTime = value; }
        private DateTime? _LastSync;
        /// <summary>
        /// Until LastSync is assigned, the first read stores the current time minus 1000 days and
        /// keeps it. A never-synced object therefore reports that fixed time, roughly 2.7 years in
        /// the past.
        /// </summary>
        public DateTime LastSync { get { if (!_LastSync.HasValue) _LastSync = DateTime.Now.AddDays(-1000); return _LastSync.Value; } set => _LastSync = value; }
        public DateTime LaSy { get => LastSync; set => LastSync = value; }
        SyncInformation _SyncInfo = new SyncInformation();
        /// <summary>
        /// Never returns null: after null is assigned, the next read creates a fresh
        /// SyncInformation.
        /// </summary>
        public SyncInformation SyncInfo { get => _SyncInfo ?? (_SyncInfo = new SyncInformation()); set => _SyncInfo = value; }
        public SyncInformation SIn { get => SyncInfo; set => SyncInfo = value; }
        public List<SyncLog> ListDets { get; set; }
        public List<SyncLog> Dets { get => ListDets; set => ListDets = value; }
        /// <summary>
        /// This dictionary is not serialized and is created on its first read.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public ConcurrentDictionary<Guid, DateTime> Guids => _guids ?? (_guids = new ConcurrentDictionary<Guid, DateTime>());
        ConcurrentDictionary<Guid, DateTime> _guids = null;
        public byte[] HashData { get; set; }
        public byte[] HashD { get => HashData; set => HashData = value; }
        public bool IsSignalROnline { get; set; }
        public bool IsOn { get => IsSignalROnline; set => IsSignalROnline = value; }
        /// <summary>
        /// A null source yields null whatever destination is. Otherwise destination must not be
        /// null. Scalars are assigned directly, and the hash bytes go into new arrays so the two
        /// objects share no buffer. SyncInfo is mapped into the destination's own SyncInformation,
        /// which is created if missing. ListDets and Guids are not copied. Reading source.LastSync
        /// fixes its default if it was unset. An exception is logged, and the partly filled
        /// destination is returned.
        /// </summary>
        public Sync Map(Sync source, Sync destination)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination.Token = source.Token;
                destination.HashId = source.HashId;
                destination.DepId = source.DepId;
                destination.UserId = source.UserId;
                destination.UserAccId = source.UserAccId;
                destination.Lk = source.Lk;
                destination.Ime = source.Ime;
                destination.DbGuid = source.DbGuid;
                destination.InsertTime = source.InsertTime;
                destination.LastSync = source.LastSync;
                destination.HashData = source.HashData?.ToArray();
                destination.HashD = source.HashD?.ToArray();
                destination.IsSignalROnline = source.IsSignalROnline;
                if (source.SyncInfo != null)
                {
                    destination.SyncInfo = destination.SyncInfo ?? new SyncInformation();
                    SyncInfo.Map(source.SyncInfo, destination.SyncInfo);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Passes this instance as the per-item mapper to MapperUtilities.MapList.
        /// </summary>
        public List<Sync> MapList(IEnumerable<Sync> source, List<Sync> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        private class NestedSync
        {
            internal static readonly Sync instance = new Sync();
        }

    }
    /// <summary>
    /// Pairs hash bytes with their id, the same two values that Sync holds in HashData and HashId.
    /// </summary>
    public class SyncHash
    {
        public byte[] HashData { get; set; }
        public int HashId { get; set; }
    }
}
