/*
 * Builds and dispatches TicketPart packets. The static Generate methods turn ticket parts or save
 * responses into Packet lists tagged with a TicketPartActions code. On an instance, DataReceived
 * reads the action code of an incoming packet and raises the matching async event. A read request
 * carries its Modified cutoff as serialized TicketPartEventArgs in argument slot 1, which
 * DataReceived parses back. Dispose sets IsDisposed and drops every subscriber, after which
 * DataReceived refuses packets; errors go to WebErrorLog, and each method runs inside a
 * PerfMonitor named after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebTicketPart : Serializable<WebTicketPart>, ITicketPart, IHasGuid, IReceiver, INpDisposable, IDisposable
    {
        private const int ChunckSizeKb = 100;
        public string Name { get; set; }
        public Guid ParentGuid { get; set; }
        public string Desc { get; set; }
        public short Index { get; set; }

        /// <summary>
        /// DefaultValue only tells serializers which value they may omit; it does not assign the
        /// property, which starts at the enum's default value unless set.
        /// </summary>
        [DefaultValue(ServerStatusForClient.Empty)]
        public ServerStatusForClient ServerStatus { get; set; }

        /// <summary>
        /// Excluded from XML and JSON, so a deserialized copy always starts with IsDisposed false,
        /// whatever the sender's state was.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        /// <summary>
        /// Handlers return Task so DataReceived can await them through Utilities.RaiseEvent with
        /// the connection's cancellation token.
        /// </summary>
        public event Func<object, TicketPartEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebTicketPart>, Task> OnReadResponse;

        public event Func<object, ConnectionEventArgs<WebTicketPart>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// Raised instead of OnReadResponse when a ReadResponse packet has IsSynced set.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebTicketPart>, Task> OnSync;

        /// <summary>
        /// Produces a single ReadRequest packet whose Args are the action code followed by the
        /// serialized TicketPartEventArgs holding Modified; DataReceived reads that second slot
        /// back with FromJson. Exceptions are logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using var monitor = new PerfMonitor(nameof(GenerateReadRequest));

            try
            {
                var args = new List<string> { ((short)TicketPartActions.ReadRequest).ToString() };
                args.Add(new TicketPartEventArgs() { Modified = modified }.ToString());

                return new Packet(PacketType.TicketPart, (short)TicketPartActions.ReadRequest, null, args.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public static List<Packet> GenerateReadResponse(IEnumerable<WebTicketPart> items, int partitionId, bool isSync)
        {
            // A null or empty sequence is rejected with a NullReferenceException before any packet
            // work starts, so callers must check for items first.
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            using var monitor = new PerfMonitor(nameof(GenerateReadResponse));
            try
            {
                var packs = items?.GeneratePackets(PacketParser.Entities.PacketType.TicketPart, (short)TicketPartActions.ReadResponse, null, isSync, partitionId: partitionId);
                return packs;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Unlike the other generators, a failure here is logged and reported as a null
                // list rather than rethrown.
                return null;
            }
        }

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebTicketPart> items, int partitionId)
        {
            using var monitor = new PerfMonitor(nameof(GenerateSaveRequest));

            try
            {
                // A null items sequence yields null through the null-conditional call rather than
                // an exception; the same holds for the save response and reset generators below.
                return items?.GeneratePackets(PacketType.TicketPart, (short)TicketPartActions.SaveRequest, partitionId: partitionId);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var monitor = new PerfMonitor(nameof(GenerateSaveResponse));

            try
            {
                return responses?.GeneratePackets(PacketType.TicketPart, (short)TicketPartActions.SaveResponse);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public static List<Packet> GenerateReset(IEnumerable<WebTicketPart> items)
        {
            using var monitor = new PerfMonitor(nameof(GenerateReset));

            try
            {
                return items?.GeneratePackets(PacketType.TicketPart, (short)TicketPartActions.Reset);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Dispatches on the packet's action code. Each event argument object combines the packet
        /// with the connection id and ConnectionData, so handlers can reply on the same connection.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Checked before the monitor starts and outside the try, so a disposed part throws
            // ObjectDisposedException to the caller instead of having it logged.
            if (this.IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using var monitor = new PerfMonitor(nameof(DataReceived));

            try
            {
                switch ((TicketPartActions)pack.PacketActions)
                {
                    case TicketPartActions.SaveRequest:
                        #region save Request (Download)

                        var scEvent = new ConnectionEventArgs<WebTicketPart>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveRequest, this, scEvent, connection.cancellationToken);
                        break;

                    #endregion save Request (Download)
                    case TicketPartActions.SaveResponse:
                        #region save Response (Upload)

                        var saveEvent = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(this.OnSaveResponse, this, saveEvent, connection.cancellationToken);
                        break;

                    #endregion save Response (Upload)
                    case TicketPartActions.ReadRequest:
                        #region read Request(Download)

                        // Args[1] is the slot GenerateReadRequest filled. The connection fields
                        // are not part of that JSON and are attached after parsing.
                        var rEvent = pack.Args[1].FromJson<TicketPartEventArgs>();
                        rEvent.ConnectionUniqueId = connectionUniqueId;
                        rEvent.Connection = connection;
                        await Utilities.RaiseEvent(this.OnReadRequest, this, rEvent, connection.cancellationToken);
                        break;

                    #endregion read Request(Download)
                    case TicketPartActions.ReadResponse:
                        #region read Response(Upload)

                        var readEvent = new ConnectionEventArgs<WebTicketPart>(pack, connectionUniqueId, connection);
                        // Synced packets go only to OnSync; the break skips OnReadResponse, so one
                        // packet never raises both events.
                        if (pack.IsSynced)
                        {
                            await Utilities.RaiseEvent(this.OnSync, this, readEvent, connection.cancellationToken);
                            break;
                        }

                        await Utilities.RaiseEvent(this.OnReadResponse, this, readEvent, connection.cancellationToken);
                        break;

                    #endregion read Response(Upload)

                    // Reset packets are accepted but raise no event here.
                    case TicketPartActions.Reset:
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so the connection's token can stop processing. Any
                // other exception, including one thrown by a handler, is logged and swallowed.
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Repeated calls return at once because of the IsDisposed check. Clearing the event fields
        /// releases every subscriber, so this part no longer keeps their targets reachable.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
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
                    OnSync = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Initialized per instance, so parts created without an explicit Guid are still distinct.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Uses local time from DateTime.Now, not UTC.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        /// <summary>
        /// The initializer, not the attribute, sets true; the attribute marks true as the value
        /// serializers may omit.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
    }
}
