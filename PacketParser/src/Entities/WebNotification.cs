using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PacketParser.EventArgs;


namespace PacketParser.Entities
{
	/// <summary>
	/// This is IMessage, Inbox/Sent message structure & SMS / Notif
	/// </summary>
	[Serializable]
	public class WebNotification : Serializable<WebNotification>, INotification, IHasGuid, IReceiver
	{
		#region INotification Members

		/// <summary>
		/// this notification id
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// This user id which is used in this notification
		/// </summary>
		public short? UserId { get; set; }
		/// <summary>
		/// The A-prefixed members are aliases that read and write the same backing property, so
		/// setting either name changes both.
		/// </summary>
		public short? A1 { get => UserId; set => UserId = value; }

		/// <summary>
		/// To which service or app this notification should be applied
		/// </summary>
		public int? AppId { get; set; }
		public int? A2 { get => AppId; set => AppId = value; }

		/// <summary>
		/// Title of notification
		/// </summary>
		public string Title { get; set; }
		public string A3 { get => Title; set => Title = value; }

		/// <summary>
		///  Message notification
		/// </summary>
		public string Message { get; set; }
		public string A4 { get => Message; set => Message = value; }

		/// <summary>
		///  Action that need to be processed on notification
		/// </summary>
		public short Action { get; set; }
		public short A5 { get => Action; set => Action = value; }

		/// <summary>
		/// First action param
		/// </summary>
		public string Param1 { get; set; }
		public string A6 { get => Param1; set => Param1 = value; }

		/// <summary>
		/// Second action param
		/// </summary>
		public string Param2 { get; set; }
		public string A7 { get => Param2; set => Param2 = value; }

		/// <summary>
		/// Date that notification is saved on
		/// </summary>
		public DateTime DateM { get; set; }
		public DateTime A8 { get => DateM; set => DateM = value; }

		/// <summary>
		/// Solar date of DateM property
		/// </summary>
		public string DateSh
		{
			get
			{
				// Recomputed on every read, so it follows any later change to DateM.
				return Calendar.MiladiToCalture(DateM);
			}
		}

		/// <summary>
		/// Read-only because it is always derived from DateM; set DateM to change it.
		/// </summary>
		public string A9 { get => DateSh; }

		/// <summary>
		/// Depenency type (0:module, 1:user)
		/// </summary>
		public short DepId { get; set; }
		public short B1 { get => DepId; set => DepId = value; }

		/// <summary>
		///  Last modification date
		/// </summary>
		public DateTime Modified { get; set; }
		public DateTime B2 { get => Modified; set => Modified = value; }
		#endregion

		public Guid Guid { get; set; }

		#region Event
		/// <summary>
		/// Indicated that server got a read request from database
		/// </summary>
		public event Func<object, NotificationReadEventArgs, Task> OnReadRequest;

		/// <summary>
		/// Indicates that server got a read response from database
		/// </summary>
		public event Func<object, ConnectionEventArgs<WebNotification>, Task> OnReadResponse;

		/// <summary>
		/// Indicates that client requests for save notification on database
		/// </summary>
		public event Func<object, ConnectionEventArgs<WebNotification>, Task> OnSaveRequest;

		/// <summary>
		/// Indicates that server responds to a client save request (saved or failed)
		/// </summary>
		public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
		/// <summary>
		/// Raised instead of OnReadResponse when a read response packet is marked as synced.
		/// </summary>
		public event Func<object, ConnectionEventArgs<WebNotification>, Task> OnSync;
		#endregion

		#region Const
		private const int ChunckSizeKB = 100;
		#endregion

		#region Read
		/// <summary>
		/// Read all notifications which are modified after field Modified
		/// </summary>
		/// <param name="modified"> notifications which are modified after this date will be selected </param>
		/// <returns> A packet which can be sent from client and will be understood by server</returns>
		public static Packet GenerateReadRequest(DateTime modified)
		{

			// The monitor is disposed in finally so the timing is closed whether the packet is
			// built or an exception escapes.
			var monitor = new PerfMonitor("GenerateReadRequest");
			try
			{
				var args = new List<string>();
				args.Add(((short)NotificationActions.ReadRequest).ToString());
				var eventArg = new NotificationReadEventArgs() { Modified = modified };

				args.Add(eventArg.ToString());

				// The action code is passed both as the packet action and as the first argument,
				// and DataReceived switches on the packet action.
				return new Packet(PacketType.Notification, (short)NotificationActions.ReadRequest, null, args.ToArray(), 0, 1, Guid.NewGuid(), false, 0);
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GenerateReadRequest));
				throw;
			}
			finally
			{
				monitor.Dispose();
			}
		}

		/// <summary>
		/// Generates packets from notification items which can be understand by server
		/// </summary>
		/// <param name="items"> items to generate from </param>
		/// <returns></returns>
		public static List<Packet> GenerateReadResponse(IEnumerable<WebNotification> items, bool isSync = false)
		{
			// An empty sequence is rejected the same as null, so callers must check for items
			// before asking for a response; the null test on the return line never fires after
			// this guard.
			if (items == null || items.Count() <= 0)
				throw new NullReferenceException();

			var monitor = new PerfMonitor("GenerateReadResponse");
			try
			{
				return items == null ? null : Utilities.GeneratePackets(items, PacketType.Notification, (short)NotificationActions.ReadResponse, null, isSync);
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GenerateReadResponse));
				// Unlike the other generators, a failure here is logged and reported as null
				// rather than rethrown, so callers must handle a null list.
				return null;
			}
			finally
			{
				monitor.Dispose();
			}
		}
		#endregion

		#region Save
		public static List<Packet> GenerateSaveRequest(IEnumerable<WebNotification> notifications)
		{
			var monitor = new PerfMonitor("GenerateSaveRequest");
			try
			{
				// Null input gives a null result rather than an exception, so callers must check
				// the returned list.
				return notifications == null ? null : Utilities.GeneratePackets(notifications, PacketType.Notification, (short)NotificationActions.SaveRequest);
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GenerateSaveRequest));
				throw;
			}
			finally
			{
				monitor.Dispose();
			}
		}

		public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
		{
			var monitor = new PerfMonitor("GenerateSaveResponse");
			try
			{

				// As with save requests, a null sequence returns null instead of throwing.
				return responses == null ? null : Utilities.GeneratePackets(responses, PacketType.Notification, (short)NotificationActions.SaveResponse);
			}
			catch (Exception ex)
			{
				WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GenerateSaveResponse));
				throw;
			}
			finally
			{
				monitor.Dispose();
			}
		}

		#endregion
		public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
		{
			var monitor = new PerfMonitor("DataReceived");
			try
			{
				switch (pack.PacketActions)
				{
					case (short)NotificationActions.SaveRequest:
						var saveRequstEA = new ConnectionEventArgs<WebNotification>(pack, ConnectionUniqueId, connection);
						// Handlers get the connection's cancellation token, so a closed connection
						// can stop a running handler.
						await Utilities.RaiseEvent(OnSaveRequest, this, saveRequstEA, connection.cancellationToken);
						break;
					case (short)NotificationActions.SaveResponse:
						var saveResponseEA = new SaveResponseEventArgs(pack, ConnectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveResponse, this, saveResponseEA, connection.cancellationToken);
						break;
					case (short)NotificationActions.ReadRequest:
						// Args[1] holds the JSON written by GenerateReadRequest; Args[0] is only
						// the action code, so the two must stay in this order.
						var readEA = Json.FromJson<NotificationReadEventArgs>(pack.Args[1], true);
						// The connection fields are not carried in the JSON and are filled in here
						// after deserializing.
						readEA.ConnectionUniqueId = ConnectionUniqueId;
						readEA.Connection = connection;
						await Utilities.RaiseEvent(OnReadRequest, this, readEA, connection.cancellationToken);
						break;
					case (short)NotificationActions.ReadResponse:
						var eventArgs = new ConnectionEventArgs<WebNotification>(pack, ConnectionUniqueId, connection);
						// Read responses built with isSync set arrive here flagged as synced and
						// go to OnSync instead of OnReadResponse.
						if (pack.IsSynced)
							await Utilities.RaiseEvent(OnSync, this, eventArgs, connection.cancellationToken);
						else
							await Utilities.RaiseEvent(OnReadResponse, this, eventArgs, connection.cancellationToken);
						break;
				}
			}
			catch (Exception ex)
			{
				// Errors from parsing or from handlers are logged and swallowed, so a bad packet
				// never fails the receive loop and the sender gets no error.
				WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(DataReceived));
			}
			finally
			{
				monitor.Dispose();
			}
		}


	}
}
