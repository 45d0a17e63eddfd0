/*
 * Defines two serializable entities, a customer group and a customer title. Each one carries its
 * field values together with static builders that turn read, save, delete and reset traffic into
 * Packets tagged with PacketType.Customer or PacketType.CustomerTitle and an action code, mostly
 * through Utilities.GeneratePackets. Incoming packets go the other way: a caller passes each
 * Packet to an instance's DataReceived, which switches on PacketActions and awaits the matching
 * event with the connection's cancellation token. The builders and DataReceived wrap their work in
 * a PerfMonitor that is disposed in finally, and they send errors to WebErrorLog; the builders
 * differ in whether a logged failure is rethrown or turned into a null result. Dispose marks the
 * instance disposed and drops every handler, after which DataReceived throws
 * ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.EventArgs;

namespace PacketParser.Entities
{
    /// <summary>
    /// Customer group entity: the long-named properties hold the state, and the one- and two-letter
    /// properties read and write those same values. None of the aliases is marked ignored, so
    /// serializers emit each value twice, and on reading, whichever copy is read last wins.
    /// </summary>
    [Serializable]
    public class WebCusGroup : Serializable<WebCusGroup>, ICusGroup
    {
        private const int ChunckSizeKB = 100;

        #region [ Public Properties ]
        public string Name { get; set; } = "";

        public string Description { get; set; } = "";

        /// <summary>
        /// The initializer and the attribute must agree. XmlSerializer leaves out a member whose
        /// value equals its DefaultValue, and when the member is absent on reading, the initializer
        /// is what supplies true.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        public bool Special { get; set; } = false;

        /// <summary>
        /// A new group starts with Guid.Empty, unlike WebCusTitle, which creates a fresh Guid for
        /// every instance.
        /// </summary>
        public Guid Guid { get; set; } = Guid.Empty;

        public DateTime Modified { get; set; }

        public short TafsilLevelId { get; set; }

        public int MoeinDefaultId { get; set; } = 9;

        public DateTime ResetTime { get; set; }

        public short Id { get; set; }
        public short I
        {
            get
            {
                return Id;
            }
            set
            {
                Id = value;
            }
        }
        public string N
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }
        public string D
        {
            get
            {
                return Description;
            }
            set
            {
                Description = value;
            }
        }
        /// <summary>
        /// Carries the same DefaultValue(true) as Status, so both serialized copies of the flag are
        /// left out or restored together.
        /// </summary>
        [DefaultValue(true)]
        public bool S
        {
            get
            {
                return Status;
            }
            set
            {
                Status = value;
            }
        }
        public bool P
        {
            get
            {
                return Special;
            }
            set
            {
                Special = value;
            }
        }
        public Guid G
        {
            get
            {
                return Guid;
            }
            set
            {
                Guid = value;
            }
        }
        public short T
        {
            get
            {
                return TafsilLevelId;
            }
            set
            {
                TafsilLevelId = value;
            }
        }
        public int M
        {
            get
            {
                return MoeinDefaultId;
            }
            set
            {
                MoeinDefaultId = value;
            }
        }

        /// <summary>
        /// M1 maps to ResetTime, not to Modified, while M maps to MoeinDefaultId.
        /// </summary>
        public DateTime M1
        {
            get
            {
                return ResetTime;
            }
            set
            {
                ResetTime = value;
            }
        }

        /// <summary>
        /// Left out of JSON only; without XmlIgnore it still appears in XML output.
        /// </summary>
        [JsonIgnore]
        public string SettingData { get; set; }

        public Guid MoeinDefaultGuid { get; set; }

        public Guid TafsilLevelGuid { get; set; }

        /// <summary>
        /// Excluded from both serializers, so a deserialized copy starts not disposed; the
        /// protected setter leaves Dispose and derived classes as the only writers.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        #endregion [ Public Properties ]

        #region[Events]
        /// <summary>
        /// Each event returns a Task, so DataReceived awaits the handlers through RaiseEvent; an
        /// event with no subscribers makes DataReceived skip that action.
        /// </summary>
        public event Func<object, CusGroupReadEventArgs, System.Threading.Tasks.Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebCusGroup>, System.Threading.Tasks.Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebCusGroup>, System.Threading.Tasks.Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, System.Threading.Tasks.Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebCusGroup>, System.Threading.Tasks.Task> OnSync;
        public event Func<object, ConnectionEventArgs<Guid>, System.Threading.Tasks.Task> OnDeleteRequest;
        #endregion[Events]
        #region [ Request & Response Methed]
        /// <summary>
        /// Builds a single packet with a null payload and two string arguments: index 0 holds the
        /// Parameters.Modified code and index 1 holds the event args. DataReceived parses Args[1]
        /// for ReadRequest, so that order has to be kept. Failures are logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            var mon = new PerfMonitor();
            try
            {
                var args = new List<string>();
                args.Add(((short)Parameters.Modified).ToString());
                var eventArgs = new CusGroupReadEventArgs()
                {
                    Modified = modified
                };
                args.Add(eventArgs.ToString());
                return new Packet(PacketType.Customer, (short)CusGroupActions.ReadRequest, null, args.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                mon.Dispose();
            }
        }

        /// <summary>
        /// The guard runs before the try, so null or empty input reaches the caller as a
        /// NullReferenceException that is not logged, and no monitor is created. A failure inside
        /// GeneratePackets is logged and yields null, so callers must handle a null list. The
        /// isSync flag is handed to GeneratePackets; on receipt, DataReceived routes ReadResponse
        /// packets by pack.IsSynced.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebCusGroup> groups, bool isSync = false)
        {
            if (groups == null || groups.Count() <= 0)
                throw new NullReferenceException();
            var mon = new PerfMonitor();
            try
            {
                if (groups == null || groups.Count() <= 0)
                    throw new NullReferenceException();
                return Utilities.GeneratePackets<WebCusGroup>(groups, PacketType.Customer, (short)CusGroupActions.ReadResponse, isSync: isSync);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                mon.Dispose();
            }
        }

        /// <summary>
        /// The check sits inside the try, so null or empty input is logged and returns null instead
        /// of throwing. The packets carry only Guids, which DataReceived hands to OnDeleteRequest
        /// as ConnectionEventArgs&lt;Guid&gt;.
        /// </summary>
        public static List<Packet> GenerateDeleteRequest(IEnumerable<Guid> groups)
        {
            var mon = new PerfMonitor();
            try
            {
                if (groups == null || groups.Count() <= 0)
                    throw new NullReferenceException();
                return Utilities.GeneratePackets<Guid>(groups, PacketType.Customer, (short)CusGroupActions.DeleteRequest);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                mon.Dispose();
            }
        }

        /// <summary>
        /// The partition argument is forwarded as partitionId. Null or empty input raises a
        /// NullReferenceException, which is logged and then rethrown along with any GeneratePackets
        /// failure.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebCusGroup> groups, int partition)
        {
            var mon = new PerfMonitor();
            try
            {
                if (groups == null || groups.Count() <= 0)
                    throw new NullReferenceException();
                return Utilities.GeneratePackets<WebCusGroup>(groups, PacketType.Customer, (short)CusGroupActions.SaveRequest, partitionId: partition);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                mon.Dispose();
            }
        }

        /// <summary>
        /// Uses the same PacketType.Customer tag as the group requests, with SaveResponse items as
        /// content. An empty or null sequence is logged and rethrown rather than producing an empty
        /// list.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            PerfMonitor mon = new PerfMonitor();
            try
            {
                if (responses == null || responses.Count() <= 0)
                    throw new NullReferenceException();
                return Utilities.GeneratePackets<SaveResponse>(responses, PacketType.Customer, (short)CusGroupActions.SaveResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                mon.Dispose();
            }
        }

        #endregion [ Request & Response Methed]

        #region [ Reading/Deleting]
        /// <summary>
        /// The disposed check comes before the monitor, so a disposed instance throws without
        /// touching the log. Each case builds its event args only when its event has subscribers. A
        /// PacketActions value that matches no case falls through the switch and nothing is raised.
        /// </summary>
        public async System.Threading.Tasks.Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            var mon = new PerfMonitor();
            try
            {
                switch ((CusGroupActions)pack.PacketActions)
                {
                    case CusGroupActions.SaveRequest:
                        if (OnSaveRequest != null)
                        {
                            ConnectionEventArgs<WebCusGroup> args = new ConnectionEventArgs<WebCusGroup>(pack, ConnectionUniqueId, connection);
                            await OnSaveRequest.RaiseEvent(this, args, connection.cancellationToken);
                        }
                        break;

                    case CusGroupActions.SaveResponse:
                        if (OnSaveResponse != null)
                        {
                            SaveResponseEventArgs args = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                            await OnSaveResponse.RaiseEvent(this, args, connection.cancellationToken);
                        }
                        break;

                    case CusGroupActions.ReadRequest:
                        if (OnReadRequest != null)
                        {
                            // Expects Args[1] in the layout GenerateReadRequest produces. The
                            // parsed object holds only what the sender serialized, such as
                            // Modified, so the connection identity and data are attached here
                            // before raising.
                            var eventArgs = Json.FromJson<CusGroupReadEventArgs>(pack.Args[1], true);
                            eventArgs.ConnectionUniqueId = ConnectionUniqueId;
                            eventArgs.Connection = connection;
                            await OnReadRequest.RaiseEvent(this, eventArgs, connection.cancellationToken);
                        }

                        break;

                    case CusGroupActions.ReadResponse:
                        // This outer test skips building args when neither handler is subscribed;
                        // the inner branches then choose between the two.
                        if (OnReadResponse != null || OnSync!=null)
                        {
                            var args = new ConnectionEventArgs<WebCusGroup>(pack, ConnectionUniqueId, connection);
                            // An unsynced ReadResponse goes to OnReadResponse when it is set.
                            // When synced, OnSync takes priority and OnReadResponse is the
                            // fallback only when no OnSync handler exists.
                            if (pack.IsSynced)
                            {
                                if (OnSync != null)
                                    await OnSync.RaiseEvent(this, args, connection.cancellationToken);
                                else if(OnReadResponse != null)
                                    await OnReadResponse.RaiseEvent(this, args, connection.cancellationToken);
                            }
                            else if (OnReadResponse != null)
                                await OnReadResponse.RaiseEvent(this, args, connection.cancellationToken);
                        }
                        break;

                    case CusGroupActions.DeleteRequest:
                        if (OnDeleteRequest != null)
                        {
                            var args = new ConnectionEventArgs<Guid>(pack, ConnectionUniqueId, connection);
                            await OnDeleteRequest.RaiseEvent(this, args, connection.cancellationToken);
                        }
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so callers see the canceled token. Every other
                // exception, including one thrown by a handler, is logged and swallowed, so
                // DataReceived completes normally.
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                mon.Dispose();
            }
        }
        #endregion [ Reading ]

        #region [ Disposing ]
        /// <summary>
        /// IsDisposed is set before anything else, so a repeated call returns at once. Clearing the
        /// events releases references to subscribers, and any failure is logged rather than thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;

                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnSaveRequest != null)
                    OnSaveRequest = null;
                if (OnSaveResponse != null)
                    OnSaveResponse = null;
                if (OnDeleteRequest != null)
                    OnDeleteRequest = null;
                if (OnSync != null)
                    OnSync = null;
                if (OnDeleteRequest != null)
                    OnDeleteRequest = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion [ Disposing ]
    }

    /// <summary>
    /// Customer title entity with the same alias, builder and dispatch pattern as WebCusGroup but
    /// fewer fields. It has no delete event and adds a Reset builder.
    /// </summary>
    [Serializable]
    public class WebCusTitle : Serializable<WebCusTitle>, ICusTitle
    {
        private const int ChunckSizeKB = 100;

        #region [ Public Properties ]
        public string Name { get; set; } = "";

        [DefaultValue(true)]
        public bool Status { get; set; } = true;

        /// <summary>
        /// Every new instance gets its own Guid; deserialization or the G alias can overwrite it
        /// through the setter.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public DateTime Modified { get; set; }

        public short Id { get; set; }
        public short I
        {
            get
            {
                return Id;
            }
            set
            {
                Id = value;
            }
        }
        public string N
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }
        [DefaultValue(true)]
        public bool S
        {
            get
            {
                return Status;
            }
            set
            {
                Status = value;
            }
        }
        public Guid G
        {
            get
            {
                return Guid;
            }
            set
            {
                Guid = value;
            }
        }

        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        #endregion [ Public Properties ]
        #region[Events]
        public event Func<object, CusTitleReadEventArgs, System.Threading.Tasks.Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebCusTitle>, System.Threading.Tasks.Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebCusTitle>, System.Threading.Tasks.Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, System.Threading.Tasks.Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebCusTitle>, System.Threading.Tasks.Task> OnSync;
        #endregion[Events]


        #region [ Request & Response Methed]
        /// <summary>
        /// Same two-argument layout as the group read request, tagged PacketType.CustomerTitle with
        /// CusTitleActions.ReadRequest. DataReceived reads the event args back from Args[1].
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            var mon = new PerfMonitor();
            try
            {
                var args = new List<string>();
                args.Add(((short)Parameters.Modified).ToString());
                var eventArgs = new CusTitleReadEventArgs()
                {
                    Modified = modified
                };
                args.Add(eventArgs.ToString());
                return new Packet(PacketType.CustomerTitle, (short)CusTitleActions.ReadRequest, null, args.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                mon.Dispose();
            }
        }

        /// <summary>
        /// Unlike the group version, isSync has no default here. Null or empty input throws before
        /// the try, without being logged, while GeneratePackets failures are logged and return
        /// null.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebCusTitle> items, bool isSync)
        {
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();
            var mon = new PerfMonitor();
            try
            {
                if (items == null || items.Count() <= 0)
                    throw new NullReferenceException();
                return Utilities.GeneratePackets<WebCusTitle>(items, PacketType.CustomerTitle, (short)CusTitleActions.ReadResponse, isSync: isSync);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                mon.Dispose();
            }
        }

        /// <summary>
        /// The partition defaults to 0 when the caller omits it. Null or empty input is logged and
        /// rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebCusTitle> titles, int partitionId = 0)
        {
            var mon = new PerfMonitor();
            try
            {
                if (titles == null || titles.Count() <= 0)
                    throw new NullReferenceException();
                return Utilities.GeneratePackets<WebCusTitle>(titles, PacketType.CustomerTitle, (short)CusTitleActions.SaveRequest, partitionId: partitionId);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                mon.Dispose();
            }
        }

        /// <summary>
        /// Null or empty responses throw a NullReferenceException, which is logged and rethrown
        /// like the other save builders.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            var mon = new PerfMonitor();
            try
            {
                if (responses == null || responses.Count() <= 0)
                    throw new NullReferenceException();
                return Utilities.GeneratePackets<SaveResponse>(responses, PacketType.CustomerTitle, (short)CusTitleActions.SaveResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                mon.Dispose();
            }
        }

        /// <summary>
        /// Null titles return null with nothing logged. There is no empty check, so an empty
        /// sequence is passed to GeneratePackets as is, tagged CusTitleActions.Reset.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebCusTitle> titles)
        {
            PerfMonitor mon = new PerfMonitor();
            try
            {
                return titles != null ? Utilities.GeneratePackets<WebCusTitle>(titles, PacketType.CustomerTitle, (short)CusTitleActions.Reset) : null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                mon.Dispose();
            }
        }
        #endregion [ Request & Response Methed]

        #region [ Reading ]
        /// <summary>
        /// Dispatches like WebCusGroup.DataReceived, casting PacketActions to CusTitleActions;
        /// action values without a case here, such as Reset, are ignored.
        /// </summary>
        public async System.Threading.Tasks.Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            var mon = new PerfMonitor();
            try
            {
                switch ((CusTitleActions)pack.PacketActions)
                {                    
                    case CusTitleActions.SaveRequest:
                        {
                            ConnectionEventArgs<WebCusTitle> args = new ConnectionEventArgs<WebCusTitle>(pack, ConnectionUniqueId, connection);
                            await OnSaveRequest.RaiseEvent(this, args, connection.cancellationToken);
                        }
                        break;

                    case CusTitleActions.SaveResponse:
                        {
                            SaveResponseEventArgs args = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
                            await OnSaveResponse.RaiseEvent(this, args, connection.cancellationToken);
                        }
                        break;

                    case CusTitleActions.ReadRequest:
                        // Reads the event args from Args[1], as laid out by GenerateReadRequest,
                        // then attaches the connection before raising.
                        var eventArgs = Json.FromJson<CusTitleReadEventArgs>(pack.Args[1], true);
                        eventArgs.ConnectionUniqueId = ConnectionUniqueId;
                        eventArgs.Connection = connection;
                        await OnReadRequest.RaiseEvent(this, eventArgs, connection.cancellationToken);
                        break;

                    case CusTitleActions.ReadResponse:
                        {
                            var args = new ConnectionEventArgs<WebCusTitle>(pack, ConnectionUniqueId, connection);
                            // Unlike WebCusGroup, a synced response is raised only on OnSync, with
                            // no fallback to OnReadResponse.
                            if (pack.IsSynced)
                            {
                                await OnSync.RaiseEvent(this, args, connection.cancellationToken);
                            }
                            else
                                await OnReadResponse.RaiseEvent(this, args, connection.cancellationToken);
                        }
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // Lets cancellation propagate; other exceptions are logged and swallowed.
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                mon.Dispose();
            }
        }
        #endregion [ Reading ]

        #region [ Disposing ]
        /// <summary>
        /// Same idempotent teardown as WebCusGroup.Dispose, clearing the five title events.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;

                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnSaveRequest != null)
                    OnSaveRequest = null;
                if (OnSaveResponse != null)
                    OnSaveResponse = null;
                if (OnSync != null)
                    OnSync= null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion [ Disposing ]
    }


}
