/*
 * WebTicket is a serializable ticket record that also receives Ticket packets. Its static Generate
 * methods build outgoing packets for read requests, read and save responses, save requests and
 * resets. DataReceived sends each incoming packet to the async event for its action, with the
 * connection's cancellation token. The Generate methods log any exception; all but
 * GenerateReadResponse then rethrow it. Dispose clears every event and marks the instance
 * disposed, and after that DataReceived throws ObjectDisposedException.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.ComponentModel;
using System.Threading.Tasks;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;

namespace PacketParser.Entities {
	[Serializable]
	public class WebTicket : Serializable<WebTicket>, ITicket, IHasGuid, IReceiver, INpDisposable, IDisposable {
		private const int ChunckSizeKb = 100;
		public TicketTargetEnum SourceType { get; set; }
		public string Source { get; set; }
		public string Title { get; set; }
		public string DateSh { get; set; }
		public string Desc { get; set; }
		public Guid PartGuid { get; set; }
		public short DepId { get; set; }
		public TicketTargetEnum DestinationType { get; set; }
		/// <summary>
		/// i reads and writes DestinationType, so both names share one stored value.
		/// </summary>
		public TicketTargetEnum i { get => DestinationType; set => DestinationType = value; }
		public string Destination { get; set; }
		public TicketStatusEnum TicketStatus { get; set; }
		/// <summary>
		/// k reads and writes TicketStatus, so both names share one stored value.
		/// </summary>
		public TicketStatusEnum k { get => TicketStatus; set => TicketStatus = value; }

		/// <summary>
		/// The attribute is metadata for serializers and designers and does not assign the value
		/// itself.
		/// </summary>
		[DefaultValue(ServerStatusForClient.Processing)]
		public ServerStatusForClient ServerStatus { get; set; }

		/// <summary>
		/// Each new instance gets a fresh Guid; the public setter lets deserialization or a caller
		/// replace it.
		/// </summary>
		public Guid Guid { get; set; } = Guid.NewGuid();
		public DateTime DeliveryDate { get; set; }
		public int DeliveryId { get; set; }

		private string _deliveryMessage = "";

		/// <summary>
		/// Every assignment passes through Text.FixString, so the field holds its result rather
		/// than the raw input; DeliveryShortMessage and HostRefrenced work the same way.
		/// </summary>
		public string DeliveryMessage {
			get => _deliveryMessage;
			set => _deliveryMessage = Text.FixString(value);
		}

		private string _deliveryShortMessage = "";

		public string DeliveryShortMessage {
			get => _deliveryShortMessage;
			set => _deliveryShortMessage = Text.FixString(value);
		}
		private string _hostRefrenced = "";

		public string HostRefrenced {
			get => _hostRefrenced;
			set => _hostRefrenced = Text.FixString(value);
		}
		public string SecondSide { get; set; }
		public string DescSecondSide { get; set; }
		public string LastConversation { get; set; }
		/// <summary>
		/// Defaults to the local time at which the instance was constructed.
		/// </summary>
		public DateTime DateM { get; set; } = DateTime.Now;
		public DateTime Modified { get; set; }

		/// <summary>
		/// Builds one packet whose args are the string "15" and the serialized TicketEventArgs
		/// carrying modified. DataReceived reads Args[1] back as JSON, so the event args must stay
		/// at index 1.
		/// </summary>
		public static Packet GenerateReadRequest(DateTime modified) {
			using (new PerfMonitor())
			try {
                return new Packet(PacketType.Ticket, (short)TicketActions.ReadRequest, null,
                    new List<string>
                    {
                        ((short)15).ToString(),  new TicketEventArgs
                        {
                            Modified = modified
                        }.ToString()
                    }.ToArray()
                );
            }
			catch (Exception e) {
				WebErrorLog.ErrorLogInstance.StartLog(e);
				throw;
			}
		}

		public event Func<object, TicketEventArgs, Task> OnReadRequest;
		public event Func<object, ConnectionEventArgs<WebTicket>, Task> OnReadResponse;
		public event Func<object, ConnectionEventArgs<WebTicket>, Task> OnSaveRequest;
		public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
		public event Func<object, ConnectionEventArgs<WebTicket>, Task> OnSync;
        public event Func<object, ConnectionEventArgs<WebTicket>, Task> OnGetAllRequest;
        public event Func<object, ConnectionEventArgs<WebTicket>, Task> OnGetAllReponse;


		/// <summary>
		/// A null or empty sequence throws before the try, so it is not logged. Any later failure
		/// is logged and returns null instead of rethrowing. Count() enumerates items once before
		/// packet generation.
		/// </summary>
		public static List<Packet> GenerateReadResponse(IEnumerable<WebTicket> items, int partitionId, bool isSync) {
			if (items == null || items.Count() <= 0)
				throw new NullReferenceException();

			using (new PerfMonitor())
			try {
				// On receipt, DataReceived sends packets with IsSynced set to OnSync instead of
				// OnReadResponse.
				return items?.GeneratePackets(PacketType.Ticket, (short)TicketActions.ReadResponse, isSync: isSync, partitionId: partitionId);
			}
			catch (Exception e) {
				WebErrorLog.ErrorLogInstance.StartLog(e);
				return null;
			}
		}

		/// <summary>
		/// A null items argument returns null without throwing; other failures are logged and
		/// rethrown. GenerateSaveResponse and GenerateReset follow the same pattern.
		/// </summary>
		public static List<Packet> GenerateSaveRequest(IEnumerable<WebTicket> items, int partitionId) {
			using (new PerfMonitor())
			try {
				return items?.GeneratePackets(PacketType.Ticket, (short)TicketActions.SaveRequest, partitionId: partitionId);
			}
			catch (Exception e) {
				WebErrorLog.ErrorLogInstance.StartLog(e);
				throw;
			}
		}

		public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses) {
			using (new PerfMonitor())
			try {
				return responses?.GeneratePackets(PacketType.Ticket, (short)TicketActions.SaveResponse);
			}
			catch (Exception e) {
				WebErrorLog.ErrorLogInstance.StartLog(e);
				throw;
			}
		}

		public static List<Packet> GenerateReset(IEnumerable<WebTicket> items) {
			using (new PerfMonitor())
			try {
				return items?.GeneratePackets(PacketType.Ticket, (short)TicketActions.Reset);
			}
			catch (Exception e) {
				WebErrorLog.ErrorLogInstance.StartLog(e);
				throw;
			}
		}

		/// <summary>
		/// Actions without a case here, such as Reset, are ignored.
		/// </summary>
		public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection) {
			if (IsDisposed)
				throw new ObjectDisposedException(GetType().Name);
            
			using (new PerfMonitor())
			try {
				switch ((TicketActions)pack.PacketActions) {
					case TicketActions.ReadRequest:
						// Connection details are attached after deserialization because the JSON
						// payload does not carry them.
						var ev = pack.Args[1].FromJson<TicketEventArgs>();
						ev.ConnectionUniqueId = connectionUniqueId;
						ev.Connection = connection;
						await OnReadRequest.RaiseEvent(this, ev, connection.cancellationToken);
						break;
					case TicketActions.ReadResponse:
						var e = new ConnectionEventArgs<WebTicket>(pack, connectionUniqueId, connection);
						if (pack.IsSynced)
							await OnSync.RaiseEvent(this, e, connection.cancellationToken);
						else
							await OnReadResponse.RaiseEvent(this, e, connection.cancellationToken);
						break;
					case TicketActions.SaveRequest:
						var saveRequest = new ConnectionEventArgs<WebTicket>(pack, connectionUniqueId, connection);
						await OnSaveRequest.RaiseEvent(this, saveRequest, connection.cancellationToken);
						break;
					case TicketActions.SaveResponse:
						var saveResponse = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
						await OnSaveResponse.RaiseEvent(this, saveResponse, connection.cancellationToken);
						break;
				}
			}
			catch (OperationCanceledException) {
				throw;
			}
			catch (Exception e) {
				WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}
		/// <summary>
		/// Dispose managed object
		/// </summary>
		public void Dispose() {
			try {
				if (IsDisposed)
					return;

				// The flag is set before the events are cleared, so a repeated call returns at
				// once.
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

				if (OnGetAllRequest != null)
					OnGetAllRequest = null;

				if (OnGetAllReponse != null)
					OnGetAllReponse = null;
			}
			catch (Exception e) {
				WebErrorLog.ErrorLogInstance.StartLog(e);
			}
		}

		/// <summary>
		/// The flag is kept out of both XML and JSON, so disposed state is never carried in a
		/// payload.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[Newtonsoft.Json.JsonIgnoreAttribute]
		public virtual bool IsDisposed { get; protected set; } = false;
	}

}
