/*
 * Describes a visit record that travels as Visit packets. Each named property has a short-named
 * twin that reads and writes the same storage. The three message and host strings pass through
 * FixString whenever they are set. Static generators build read, save and reset packets, and
 * DataReceived maps an incoming packet's action to one of five events. Dispose clears those events
 * and makes later DataReceived calls throw.
 */
using Newtonsoft.Json;
using PacketParser.EventArgs;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebVisit : Serializable<WebVisit>, IVisit, IHasGuid, IReceiver, INpDisposable, IDisposable
    {
        #region Member Variables

        private const int ChunckSizeKb = 100;
        /// <summary>
        /// These string fields start as "", so their getters return empty text rather than null
        /// until a value is assigned.
        /// </summary>
        private string _deliveryMessage = "";
        private string _deliveryShortMessage = "";
        private string _hostRefrenced = "";
        /// <summary>
        /// Each short-named property, from a through q, only forwards to a named property. For
        /// example, a sets Guid, a1 sets StartDate, and e sets Description, so both names always
        /// hold the same value.
        /// </summary>
        public Guid a { get => Guid; set => Guid = value; }
        public DateTime b { get => ScheduledDate; set => ScheduledDate = value; }
        public DateTime a1 { get => StartDate; set => StartDate = value; }
        public DateTime d { get => CreationdDate; set => CreationdDate = value; }
        public string Description { get; set; }
        public string e { get => Description; set => Description = value; }
        public int VisitNo { get; set; }
        public int f { get => VisitNo; set => VisitNo = value; }
        public bool VisitIsCompleted { get; set; }
        public bool f1 { get => VisitIsCompleted; set => VisitIsCompleted = value; }
        public ServerStatusForClient ServerStatus { get; set; }
        /// <summary>
        /// DefaultValue sits only on h. ServerStatus itself has no initializer and starts at the
        /// enum's zero member.
        /// </summary>
        [DefaultValue(ServerStatusForClient.Open)]
        public ServerStatusForClient h { get => ServerStatus; set => ServerStatus = value; }
        public DateTime i { get => DeliveryDate; set => DeliveryDate = value; }
        public int DeliveryId { get; set; }
        public int j { get => DeliveryId; set => DeliveryId = value; }
        /// <summary>
        /// Both DeliveryMessage and its alias l store the FixString result, not the raw value.
        /// DeliveryShortMessage with n, and HostRefrenced with q, work the same way.
        /// </summary>
        public string DeliveryMessage { get => this._deliveryMessage; set => this._deliveryMessage = value.FixString(); }
        public string l { get => DeliveryMessage; set => DeliveryMessage = value; }
        public string DeliveryShortMessage { get => this._deliveryShortMessage; set => this._deliveryShortMessage = value.FixString(); }
        public string n { get => DeliveryShortMessage; set => DeliveryShortMessage = value; }
        public string HostRefrenced { get => _hostRefrenced; set => _hostRefrenced = value.FixString(); }
        public string q { get => HostRefrenced; set => HostRefrenced = value; }
        /// <summary>
        /// TicketGuids has no initializer, so it stays null until assigned.
        /// GetSerializedTicketGuids reads it as is.
        /// </summary>
        public List<Guid> TicketGuids { get; set; }
        /// <summary>
        /// Every new instance gets its own Guid. All five dates are set to the local DateTime.Now
        /// when the object is constructed.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime ScheduledDate { get; set; } = DateTime.Now;
        public DateTime StartDate { get; set; } = DateTime.Now;
        public DateTime CreationdDate { get; set; } = DateTime.Now;
        public DateTime DeliveryDate { get; set; } = DateTime.Now;
        #endregion

        #region RaiseEvent
        /// <summary>
        /// DataReceived raises these by packet action, and Dispose sets them to null.
        /// </summary>
        public event Func<object, GeneralReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebVisit>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebVisit>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebVisit>, Task> OnSync;
        #endregion
        /// <summary>
        /// Does no work; the field and property initializers set up the new instance.
        /// </summary>
        public WebVisit()
        {
        }
        #region Packet Generator

        /// <summary>
        /// Same layout as the account-node read request: Args[0] is the action number and Args[1]
        /// is a GeneralReadEventArgs as text. DataReceived parses Args[1] back with FromJson.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            var monitor = new PerfMonitor();
            try
            {
                var args = new List<string>()
                {
                    ((int)VisitActions.ReadRequest).ToString()
                };
                args.Add( new GeneralReadEventArgs
                {
                    Modified = modified
                }.ToString());

                return new Packet(PacketType.Visit, (int)VisitActions.ReadRequest, null, args.ToArray(), (int)PacketDirection.ToServer, (int)PacketStatus.Request, Guid.NewGuid(), false);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                throw;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// A null or empty sequence throws before the try, so that case is not logged. Any failure
        /// in GeneratePackets is logged and returns null. Callers that pass isSync as true mark the
        /// packets for the OnSync path.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebVisit> items, int partitionId, bool isSync = false)
        {
            if (items == null || items.Count() <= 0)
            {
                throw new NullReferenceException();
            }
            var monitor = new PerfMonitor();
            try
            {
                return items?.GeneratePackets(PacketType.Visit, (int)VisitActions.ReadResponse, null, isSync, null,partitionId);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// There is no empty check here: null titles yields null through ?., and any failure is
        /// logged and also yields null.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebVisit> titles, int partitionId = 0)
        {
            var monitor = new PerfMonitor();
            try
            {
                return titles?.GeneratePackets(PacketType.Visit, (int)VisitActions.SaveRequest, null,false,null, partitionId);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Null responses return null. Other failures are logged and rethrown. No request id or
        /// partition is passed to GeneratePackets.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            var monitor = new PerfMonitor();
            try
            {
                return responses?.GeneratePackets(PacketType.Visit, (int)VisitActions.SaveResponse, null);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Builds Visit packets with the Reset action. DataReceived has no Reset case, so such a
        /// packet raises no event when it arrives here.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebVisit> titles)
        {
            var monitor = new PerfMonitor();
            try
            {
                return titles?.GeneratePackets(PacketType.Visit, (int)VisitActions.Reset, null);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
            finally
            {
                monitor.Dispose();
            }
        }
        #endregion

        #region Json & XML Generator

        /// <summary>
        /// Returns TicketGuids converted to JSON text through the ToStringJson extension.
        /// </summary>
        public string GetSerializedTicketGuids()
        {
            return TicketGuids.ToStringJson();

        }

        #endregion

        #region Packet resieved

        /// <summary>
        /// Throws ObjectDisposedException after Dispose. Unlike the account-node version,
        /// ReadResponse has no inner catch here, so cancellation propagates from every branch and
        /// other errors are logged. Actions without a case, such as Reset, do nothing.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            var monitor = new PerfMonitor();
            try
            {
                switch ((VisitActions)pack.PacketActions)
                {
                    case VisitActions.ReadResponse:
                        {
                            var evnArgs = new ConnectionEventArgs<WebVisit>(pack, connectionUniqueId, connection);
                            if (pack.IsSynced)
                            {
                                await Utilities.RaiseEvent(this.OnSync, this, evnArgs, connection.cancellationToken);
                                break;
                            }
                            await Utilities.RaiseEvent(this.OnReadResponse, this, evnArgs, connection.cancellationToken);
                            break;

                        }
                    case VisitActions.ReadRequest:
                        {
                            var readEventArgs = pack.Args[1].FromJson<GeneralReadEventArgs>(true);
                            readEventArgs.ConnectionUniqueId = connectionUniqueId;
                            readEventArgs.Connection = connection;
                            await Utilities.RaiseEvent(this.OnReadRequest, this, readEventArgs, connection.cancellationToken);
                            break;
                        }
                    case VisitActions.SaveRequest:
                        {
                            var packEventArgs = new ConnectionEventArgs<WebVisit>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(this.OnSaveRequest, this, packEventArgs, connection.cancellationToken);
                            break;
                        }
                    case VisitActions.SaveResponse:
                        {
                            var evnArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(this.OnSaveResponse, this, evnArgs, connection.cancellationToken);
                            break;
                        }
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Kept out of binary, XML and JSON serialization, so a deserialized copy starts as not
        /// disposed.
        /// </summary>
        [field: NonSerialized]
        [XmlIgnore, JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }
        /// <summary>
        /// Calling Dispose again does nothing. It only clears the five events, and any exception is
        /// logged rather than thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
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
                if (this.OnSync != null)
                {
                    this.OnSync = null;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
    }
}
