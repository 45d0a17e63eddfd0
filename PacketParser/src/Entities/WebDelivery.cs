/*
 * Delivery record that also builds and handles delivery packets. The static methods turn read
 * models, or lists of deliveries, into packets of type Delivery with a read-request or
 * read-response action. An instance's DataReceived takes an incoming packet and raises one of
 * three events based on its action. Dispose marks the instance disposed and drops all handlers,
 * after which DataReceived throws. Each one-letter property reads and writes the same value as its
 * full-named pair.
 */
using PacketParser;
using PacketParser.EventArgs;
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
    public class WebDelivery : Serializable<WebDelivery>, IDelivery
    {
        const int ChunckSizeKB = 100;
        public Guid Guid { get; set; } = Guid.NewGuid();

        public Guid g { get => Guid; set => Guid = value; }

        public DateTime Modified { get; set; }

        public DateTime DeliveryDate { get; set; } = DateTime.Now;

        public string ShortMessage { get; set; }

        public string s { get => ShortMessage; set => ShortMessage = value; }

        public string Message { get; set; }

        public string m { get => Message; set => Message = value; }

        public DateTime t { get => DeliveryDate; set => DeliveryDate = value; }

        public int DeliveryId { get; set; }

        public int i { get => DeliveryId; set => DeliveryId = value; }

        /// <summary>
        /// The attribute matches the initializer, so a serializer that skips default values leaves
        /// out true, and reading that back restores true.
        /// </summary>
        [DefaultValue(true)]
        public bool DeliveryStatus { get; set; } = true;
        [DefaultValue(true)]
        public bool d { get => DeliveryStatus; set => DeliveryStatus = value; }

        public EntityPart Part { get; set; }

        public EntityPart p { get => Part; set => Part = value; }

        /// <summary>
        /// Left out of XML and JSON, so only DeliveryDate travels and this text is rebuilt on each
        /// read.
        /// </summary>
        [XmlIgnore, Newtonsoft.Json.JsonIgnore]
        public string DateSh => Calendar.MiladiToCalture(DeliveryDate);

        #region Events
        public event Func<Object, DeliveryReadEventArgs, Task> OnReadRequest;
        public event Func<Object, ConnectionEventArgs<WebDelivery>, Task> OnReadResponse;
        public event Func<Object, ConnectionEventArgs<WebDelivery>, Task> OnSync;
        #endregion Events


        /// <summary>
        /// A null or empty input throws NullReferenceException, which is logged and then rethrown.
        /// Count() enumerates the sequence once before GeneratePackets enumerates it again.
        /// </summary>
        public static List<Packet> GenerateReadRequest(IEnumerable<DeliveryReadModel> models)
        {
            using var perfMon_ = new PerfMonitor();
            try
            {
                if (models == null || models.Count() <= 0) { throw new NullReferenceException(); }
                return models.GeneratePackets(PacketType.Delivery, (int)DeliverytActions.ReadRequest);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        /// <summary>
        /// The check before the try throws straight to the caller without logging. Inside the try,
        /// null entries and entries with Part None are skipped. Any error from GeneratePackets is
        /// logged and turned into a null result rather than thrown.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebDelivery> items, bool isSync)
        {
            if (items == null || items.Count() <= 0) { throw new NullReferenceException(); }
            using var perfMon_ = new PerfMonitor();
            try
            {
                if (items == null || (items != null && items.Count() == 0)) { throw new NullReferenceException(); }
                return items?.Where(p => p != null && p.Part != EntityPart.None)?.GeneratePackets(PacketType.Delivery, (int)DeliverytActions.ReadResponse, isSync: isSync);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        /// <summary>
        /// Same path as the overload above, but passes partition to GeneratePackets as well.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebDelivery> items, Int16 partition, bool isSync)
        {
            if (items == null || items.Count() <= 0) { throw new NullReferenceException(); }
            using var perfMon_ = new PerfMonitor();
            try
            {
                if (items == null || items.Count() <= 0) { throw new NullReferenceException(); }
                return items?.Where(p => p != null && p.Part != EntityPart.None)?.GeneratePackets(PacketType.Delivery, (int)DeliverytActions.ReadResponse, partition: partition, isSync: isSync);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        public async Task DataReceived(Packet pack, String connectionUniqueId, ConnectionData connection)
        {
            // Throws once Dispose has run, because the event handlers have been cleared by then.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using var perfMon_ = new PerfMonitor();
            try
            {
                // Stops before any event is raised if the connection has already been cancelled.
                // The catch below swallows that cancellation without logging it.
                if (connection?.cancellationToken != null)
                    connection.cancellationToken.ThrowIfCancellationRequested();
                // ReadRequest raises OnReadRequest. ReadResponse raises OnSync when the packet is
                // marked synced and OnReadResponse otherwise. Any other action is ignored.
                switch ((DeliverytActions)pack.PacketActions)
                {
                    case DeliverytActions.ReadRequest:
                        var model = new DeliveryReadEventArgs(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnReadRequest, this, model, connection.cancellationToken);
                        break;
                    case DeliverytActions.ReadResponse:
                        var args = new ConnectionEventArgs<WebDelivery>(pack, connectionUniqueId, connection);
                        if (pack.IsSynced)
                            await Utilities.RaiseEvent(OnSync, this, args, connection.cancellationToken);
                        else
                            await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);
                        break;
                    default:
                        break;
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception ex)
            {
                // Errors from handlers are logged and not rethrown, so the returned task still
                // completes normally.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #region Destructors
        [XmlIgnore, Newtonsoft.Json.JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        public void Dispose()
        {
            try
            {
                // A second call returns here, so calling Dispose more than once has no further
                // effect.
                if (IsDisposed) return;
                IsDisposed = true;
                // Setting the events to null releases the subscribers' references to their
                // handlers.
                if (OnReadRequest != null)
                    OnReadRequest = null;
                if (OnReadResponse != null)
                    OnReadResponse = null;
                if (OnSync != null)
                    OnSync = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion Destructors
    }
}
