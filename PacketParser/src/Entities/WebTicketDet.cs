/*
 * Represents a ticket detail record that travels between client and server, and also turns
 * incoming ticket-detail packets into events. The static Generate methods wrap records, Guids or
 * save responses into Packets of type TicketDet, each tagged with a TicketDetActions code, and
 * most of them first start a background notification. DataReceived reads the action code of an
 * incoming packet and awaits the matching event, passing along the connection's cancellation
 * token. SetSaveResultAsync and SetDeliveryAsync copy a server answer into ServerStatus and the
 * delivery fields. Dispose sets IsDisposed, and DataReceived refuses to run once that flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;

namespace PacketParser.Entities
{
    /// <summary>
    /// One class serves as the record being sent, the factory for the packets that carry it, and
    /// the receiver that raises events for those packets.
    /// </summary>
    [Serializable]
    public class WebTicketDet : Serializable<WebTicketDet>, ITicketDet, IHasGuid, ISyncFromClient2Server<WebTicketDet>, INpDisposable, IDisposable
    {
        private const int ChunckSizeKb = 100;
        public Guid MasterGuid { get; set; }

        /// <summary>
        /// Each new instance gets a fresh Guid, so a record keeps its own identity unless the
        /// caller or a deserializer assigns a different one.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Defaults to the local clock at construction time, not UTC.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;

        public string DateSh { get; set; }

        public TicketTargetEnum SourceType { get; set; }


        public string Source { get; set; }

        public string Desc { get; set; }

        public DateTime? NextDateM { get; set; }

        public string NextDateSh { get; set; }

        public DateTime Modified { get; set; }

        public string SourceName { get; set; }

        public TicketTargetEnum DestinationType { get; set; }

        public string Destination { get; set; }

        public short DepId { get; set; }

        public bool Seen { get; set; }

        public DateTime InsertDate { get; set; }

        /// <summary>
        /// The attribute does not assign a value, so the property starts at the enum's zero member;
        /// the attribute only informs serializers and tools that honour DefaultValue.
        /// </summary>
        [DefaultValue(ServerStatusForClient.Idle)]
        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime DeliveryDate { get; set; }

        public int DeliveryId { get; set; }

        /// <summary>
        /// Starts as an empty string, so the getter returns "" until a value has been assigned.
        /// </summary>
        private string _deliveryMessage = "";

        public string DeliveryMessage
        {
            get => _deliveryMessage;
            // Every assigned value passes through FixString before it is stored, and the same
            // holds for the short message and HostRefrenced.
            set { _deliveryMessage = value.FixString(); }
        }

        private string _deliveryShortMessage = "";

        public string DeliveryShortMessage
        {
            get => _deliveryShortMessage;
            set { _deliveryShortMessage = value.FixString(); }
        }

        private string _hostRefrenced = "";

        public string HostRefrenced
        {
            get => _hostRefrenced;
            set { _hostRefrenced = value.FixString(); }
        }

        /// <summary>
        /// Takes the server's answer into this record's delivery fields, as the local cache does
        /// for its rows.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            // On cancellation the error is returned inside the result object instead of being
            // thrown, and no field is changed. Otherwise the result comes back as an already
            // completed task, because all the work here is synchronous.
            if (token.IsCancellationRequested) return Task.FromResult(new ReturnedSaveFuncInfo().AddErrorTokenIsCancelled());
            HostRefrenced = item.HostRefrenced;
            // For example, a response with SaveResultStatus false sets SaveFailed, but
            // HostRefrenced and both messages are still copied from it.
            ServerStatus = item.SaveResultStatus ? ServerStatusForClient.Saved : ServerStatusForClient.SaveFailed;
            DeliveryMessage = item.Message;
            DeliveryShortMessage = item.Shortmessage;
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }

        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            if (token.IsCancellationRequested) return Task.FromResult(new ReturnedSaveFuncInfo().AddErrorTokenIsCancelled());
            // Delivery answers use the DeliverySaved and DeliveryNotSaved states, which keeps them
            // apart from the Saved and SaveFailed states set by save answers.
            ServerStatus = del.DeliveryStatus ? ServerStatusForClient.DeliverySaved : ServerStatusForClient.DeliveryNotSaved;
            // DeliveryDate is stamped with the local time at which the answer is applied, not a
            // time taken from the server.
            DeliveryDate = DateTime.Now;
            DeliveryId = del.DeliveryId;
            DeliveryMessage = del.Message;
            DeliveryShortMessage = del.ShortMessage;
            return Task.FromResult(new ReturnedSaveFuncInfo());
        }

        /// <summary>
        /// Excluded from XML and JSON, so the disposal state is never sent or restored; only this
        /// class and its subclasses can set it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }


        /// <summary>
        /// Builds delivery-request packets from bare Guids. On the receiving side, DataReceived
        /// reads the Guid list back out of PacketContents.
        /// </summary>
        public static List<Packet> GenerateDeliverdRequest(IEnumerable<Guid> items, int partitionId)
        {
            using var monitor = new PerfMonitor();
            try
            {
                // The notification task is started without being awaited. Packet generation goes
                // on without waiting for it, and any error inside the task is not seen by this try
                // block.
                Task.Run(() =>
                {
                    return WebTelegramMessage.GetNp_Ticket_bot().Sent2webAsync($"🎟🎟🎟 #GenerateDeliverdRequest data:{items.Count()}");
                });
                // When items is null, ?. makes the method return null instead of a packet list.
                return items?.GeneratePackets(PacketType.TicketDet, (short)TicketDetActions.DeliveryRequest,
                    partitionId: partitionId);
            }
            catch (System.Exception exp)
            {
                // The error is logged and then rethrown, so the caller still sees the failure.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                throw;
            }
        }

        /// <summary>
        /// Packs full records as seen-request packets. DataReceived raises OnSeenRequest for them.
        /// </summary>
        public static List<Packet> GenerateSeenRequest(IEnumerable<WebTicketDet> items, int partitionId)
        {
            using var monitor = new PerfMonitor();
            try
            {
                Task.Run(() =>
                {
                    return WebTelegramMessage.GetNp_Ticket_bot().Sent2webAsync("🎟🎟🎟 #GenerateSeenRequest " +
                                                                               Newtonsoft.Json.JsonConvert.SerializeObject(
                                                                                   items));
                });
                return items?.GeneratePackets(PacketType.TicketDet, (short)TicketDetActions.SeenRequest,
                    partitionId: partitionId);
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                throw;
            }
        }

        /// <summary>
        /// Packs SaveResponse objects as seen-response packets. DataReceived raises OnSeenResponse
        /// for them.
        /// </summary>
        public static List<Packet> GenererateSeenResponse(IEnumerable<SaveResponse> items, int partitionId)
        {
            using var monitor = new PerfMonitor();
            try
            {
                Task.Run(() =>
                {
                    return WebTelegramMessage.GetNp_Ticket_bot().Sent2webAsync("🎟🎟🎟 #GenererateSeenResponse data:" +
                        Newtonsoft.Json.JsonConvert.SerializeObject(items));
                });
                return items?.GeneratePackets(PacketType.TicketDet, (short)TicketDetActions.SeenResponse,
                    partitionId: partitionId);
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                throw;
            }
        }

        /// <summary>
        /// Builds exactly one packet. Its Args hold the action code as text and the
        /// TicketDetEventArgs in serialized form, and DataReceived parses that second entry back
        /// from Args[1]. The order of the Args entries must therefore stay the same.
        /// </summary>
        public static Packet GenerateReadRequest(DateTime modified)
        {
            using var monitor = new PerfMonitor();
            try
            {
                Task.Run(() =>
                {
                    return WebTelegramMessage.GetNp_Ticket_bot().Sent2webAsync($"🎟🎟🎟 #GenerateReadRequest data:{modified}");
                });
                return new Packet(PacketType.TicketDet, (short)TicketDetActions.ReadRequest, null, new[]
                {
                    ((short) TicketDetActions.ReadRequest).ToString(), new TicketDetEventArgs
                    {
                        Modified = modified
                    }.ToString()
                }, 0, 1, Guid.NewGuid());
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                throw;
            }
        }

        /// <summary>
        /// Unlike the other builders, this one throws before any logging when items is null or
        /// empty. Any later failure is logged and returns null instead of being rethrown, so
        /// callers must check for a null result.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebTicketDet> items, int partitionId, bool isSync)
        {
            if (items == null || items.Count() <= 0) throw new NullReferenceException();
            using var monitor = new PerfMonitor();
            try
            {
                Task.Run(() =>
                {
                    return WebTelegramMessage.GetNp_Ticket_bot().Sent2webAsync("🎟🎟🎟 #GenerateReadResponse data:" + Newtonsoft.Json.JsonConvert.SerializeObject(items));
                });
                // isSync is handed to GeneratePackets. On receipt, a packet marked IsSynced goes
                // to OnSync instead of OnReadResponse.
                return items?.GeneratePackets(PacketType.TicketDet, (short)TicketDetActions.ReadResponse,
                    isSync: isSync, partitionId: partitionId);
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
        }

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebTicketDet> items, int partitionId)
        {
            using var monitor = new PerfMonitor();
            try
            {
                Task.Run(() =>
                {
                    return WebTelegramMessage.GetNp_Ticket_bot().Sent2webAsync("🎟🎟🎟 #GenerateSaveRequest " + Newtonsoft.Json.JsonConvert.SerializeObject(items));
                });
                return items?.GeneratePackets(PacketType.TicketDet, (short)TicketDetActions.SaveRequest,
                    partitionId: partitionId);
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                throw;
            }
        }

        /// <summary>
        /// No partitionId is passed here, so GeneratePackets uses its own default for it.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
        {
            using var monitor = new PerfMonitor();
            try
            {
                Task.Run(() =>
                {
                    return WebTelegramMessage.GetNp_Ticket_bot().Sent2webAsync("🎟🎟🎟 #GenerateSaveResponse data:" + Newtonsoft.Json.JsonConvert.SerializeObject(responses));
                });
                return responses?.GeneratePackets(PacketType.TicketDet,
                    (short)TicketDetActions.SaveResponse);
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                throw;
            }
        }

        /// <summary>
        /// Sends no notification; it only packs the records under the Reset action.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebTicketDet> items)
        {
            using var monitor = new PerfMonitor();
            try
            {
                // DataReceived has no Reset case, so an instance of this class takes no action
                // when it receives such a packet.
                return items?.GeneratePackets(PacketType.TicketDet, (short)TicketDetActions.Reset);
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                throw;
            }
        }

        /// <summary>
        /// Handlers return Tasks, and DataReceived awaits them through RaiseEvent, so a slow
        /// handler delays the processing of the packet.
        /// </summary>
        public event Func<object, TicketDetEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebTicketDet>, Task> OnReadResponse;
        public event Func<object, SaveResponseEventArgs, Task> OnSeenResponse;
        public event Func<object, ConnectionEventArgs<WebTicketDet>, Task> OnSaveRequest;
        public event Func<object, ConnectionEventArgs<WebTicketDet>, Task> OnSeenRequest;
        public event Func<object, ConnectionEventArgs<Guid>, Task> OnDeliverdRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebTicketDet>, Task> OnSync;

        /// <summary>
        /// Routes one incoming packet to the event that matches its action code. An action code
        /// with no case, such as Reset, is ignored without any error.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Checked before any other step, so a disposed instance throws at once instead of
            // silently dropping the packet.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using var monitor = new PerfMonitor();
            try
            {
                switch (pack.PacketActions)
                {
                    case (int)TicketDetActions.SaveRequest:
                        await OnSaveRequest.RaiseEvent(this, new ConnectionEventArgs<WebTicketDet>(pack, connectionUniqueId, connection),
                            connection.cancellationToken);
                        break;
                    case (int)TicketDetActions.SaveResponse:
                        await OnSaveResponse.RaiseEvent(this, new SaveResponseEventArgs(pack, connectionUniqueId, connection),
                            connection.cancellationToken);
                        break;
                    case (int)TicketDetActions.ReadRequest:
                        // A read request carries its parameters as JSON in Args[1], not in
                        // PacketContents. The connection fields are not part of that JSON, so they
                        // are filled in here after parsing.
                        var trdEvArg = pack.Args[1].FromJson<TicketDetEventArgs>(true);
                        trdEvArg.ConnectionUniqueId = connectionUniqueId;
                        trdEvArg.Connection = connection;
                        await OnReadRequest.RaiseEvent(this, trdEvArg,
                            connection.cancellationToken);
                        break;
                    case (int)TicketDetActions.ReadResponse:
                        // The same ReadResponse action feeds two events; the packet's IsSynced
                        // flag picks which one is raised.
                        if (pack.IsSynced)
                            await OnSync.RaiseEvent(this,
                                new ConnectionEventArgs<WebTicketDet>(pack, connectionUniqueId, connection),
                                connection.cancellationToken);
                        else
                            await OnReadResponse.RaiseEvent(this,
                                new ConnectionEventArgs<WebTicketDet>(pack, connectionUniqueId, connection),
                                connection.cancellationToken);
                        break;
                    case (int)TicketDetActions.SeenRequest:
                        await OnSeenRequest.RaiseEvent(this, new ConnectionEventArgs<WebTicketDet>(pack, connectionUniqueId, connection)
                        {
                            ConnectionUniqueId = connectionUniqueId,
                            Connection = connection
                        }, connection.cancellationToken);
                        break;
                    case (int)TicketDetActions.SeenResponse:
                        await OnSeenResponse.RaiseEvent(this, new SaveResponseEventArgs(pack, connectionUniqueId, connection),
                            connection.cancellationToken);
                        break;
                    case (int)TicketDetActions.DeliveryRequest:
                        var guidList = new ConnectionEventArgs<Guid>(pack, connectionUniqueId, connection)
                        {
                            ConnectionData = pack.PacketContents.FromJson<List<Guid>>(true)
                        };
                        await OnDeliverdRequest.RaiseEvent(this, guidList,
                            connection.cancellationToken);
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so the caller's cancellation still takes effect.
                throw;
            }
            catch (System.Exception exp)
            {
                // Any other exception, including one thrown by a handler, is logged and swallowed,
                // so the caller never sees it.
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }

        /// <summary>
        /// Clears the event handlers named below so that subscribers are no longer referenced, and
        /// logs any error instead of throwing it.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // A second call returns at once, because the flag below is set before anything
                // else happens.
                if (IsDisposed) return;

                IsDisposed = true;

                if (OnReadRequest != null)
                {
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

                if (OnSeenRequest != null)
                {
                    OnSeenRequest = null;
                }

                if (OnDeliverdRequest != null)
                {
                    OnDeliverdRequest = null;
                }
            }
            catch (System.Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
