/*
 * Holds one record whose Name, Description, Status, Modified and Guid values are each also exposed
 * under an alias property, and converts these records to and from packets of type WebPrdVaheds.
 * The static Generate methods build the outgoing read, save and reset packets. An instance's
 * DataReceived reads the packet's action code and raises the matching event. Each operation is
 * timed with a PerfMonitor that is disposed in its finally block, and failures are logged with
 * StartLog. Dispose marks the instance unusable and detaches every handler.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;

namespace PacketParser.Entities
{
	[Serializable]
	public class WebPrdVahed : Serializable<WebPrdVahed>, IPrdVahed
	{
		private const int ChunckSizeKB = 100;

		public short Id { get; set; }
		public String Name { get; set; }
		/// <summary>
		/// Each alias from A1 to A5 reads and writes the named property above it, so the pair
		/// shares one value: setting A1 to "x" makes Name "x".
		/// </summary>
		public String A1
		{
			get { return Name; }
			set { Name = value; }
		}

		public String Description { get; set; }
		public String A2
		{
			get { return Description; }
			set { Description = value; }
		}

		/// <summary>
		/// DefaultValue is only metadata. The initializer is what makes each new instance start
		/// with Status true.
		/// </summary>
		[DefaultValue(true)]
		public bool Status { get; set; } = true;
		[DefaultValue(true)]
		public bool A3
		{
			get { return Status; }
			set { Status = value; }
		}

		public DateTime Modified { get; set; }
		public DateTime A4
		{
			get { return Modified; }
			set { Modified = value; }
		}

		/// <summary>
		/// Each new instance gets a fresh Guid, which stays until Guid or A5 is set.
		/// </summary>
		public Guid Guid { get; set; } = Guid.NewGuid();
		public Guid A5
		{
			get { return Guid; }
			set { Guid = value; }
		}

		/// <summary>
		/// Kept out of XML and JSON output, so a serialized copy never carries its disposed state.
		/// </summary>
		[XmlIgnore]
		[JsonIgnore]
		public virtual Boolean IsDisposed { get; protected set; }

		/// <summary>
		/// Handlers return a Task, and DataReceived awaits them through Utilities.RaiseEvent.
		/// </summary>
		public event Func<Object, PrdVahedReadEventArgs, Task> OnReadRequest;
		public event Func<Object, ConnectionEventArgs<WebPrdVahed>, Task> OnReadResponse;

		public event Func<Object, ConnectionEventArgs<WebPrdVahed>, Task> OnSaveRequest;
		public event Func<Object, SaveResponseEventArgs, Task> OnSaveResponse;

		public event Func<Object, ConnectionEventArgs<WebPrdVahed>, Task> OnSync;

		public WebPrdVahed()
		{
		}

		/// <summary>
		/// The argument order matters. Entry 0 is the Id field code and entry 1 is the
		/// PrdVahedReadEventArgs text carrying modified, which DataReceived parses back from
		/// Args[1]. Each call gets a new reference Guid, and any failure is logged and rethrown.
		/// </summary>
		public static Packet GenerateReadRequest(Int32 requestedUId, DateTime modified)
		{
			var monitor = new PerfMonitor(nameof(GenerateReadRequest));
			try
			{
				var dataContent = new List<String>
				{
					((Int16) PrdVahedFieldsList.Id).ToString()
				};
				dataContent.Add(new PrdVahedReadEventArgs { Modified = modified }.ToString());

				var encryptPassword = Guid.NewGuid();
				return new Packet(PacketType.WebPrdVaheds, (short)PrdVahedActions.ReadRequest, null, dataContent.ToArray(), packetReferenceId: encryptPassword);
			}
			catch (Exception error)
			{
				error.StartLog(nameof(GenerateReadRequest));
				throw;
			}
			finally
			{
				monitor.Dispose();
			}
		}

		/// <summary>
		/// A null or empty sequence throws before the try block, so that NullReferenceException
		/// reaches the caller unlogged. Other failures are logged and the method returns null. When
		/// isSync is true the packets are marked as synced, and DataReceived then routes them to
		/// OnSync instead of OnReadResponse.
		/// </summary>
		public static List<Packet> GenerateReadResponse(IEnumerable<WebPrdVahed> items, Boolean isSync = false)
		{
			if (items == null || items.Count() <= 0)
			{
				throw new NullReferenceException();
			}
			var monitor = new PerfMonitor(nameof(GenerateReadResponse));
			try
			{
				if (items == null || (items != null && items.Count() == 0)) throw new NullReferenceException();

				return items?.GeneratePackets(PacketType.WebPrdVaheds, (short)PrdVahedActions.ReadResponse, isSynced: isSync);
			}
			catch (Exception error)
			{
				error.StartLog(nameof(GenerateReadResponse));
				return null;
			}
			finally
			{
				monitor.Dispose();
			}
		}

		/// <summary>
		/// A null or empty input throws inside the try block, so it is logged and then rethrown.
		/// partitionId is passed through to the generated packets.
		/// </summary>
		public static List<Packet> GenerateSaveRequest(IEnumerable<WebPrdVahed> vaheds, Int32 partitionId = 0)
		{

			var monitor = new PerfMonitor(nameof(GenerateSaveRequest));
			try
			{
				if (vaheds == null || (vaheds != null && vaheds.Count() == 0))
				{
					throw new NullReferenceException();
				}

				return vaheds?.GeneratePackets(PacketType.WebPrdVaheds, (short)PrdVahedActions.SaveRequest, null, false, null, partitionId);

			}
			catch (Exception error)
			{
				error.StartLog(nameof(GenerateSaveRequest));
				throw;
			}
			finally
			{
				monitor.Dispose();
			}
		}

		/// <summary>
		/// Same rules as GenerateSaveRequest: empty or null input is logged and rethrown.
		/// </summary>
		public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
		{
			var monitor = new PerfMonitor(nameof(GenerateSaveResponse));
			try
			{
				if (responses == null || (responses != null && responses.Count() == 0))
				{
					throw new NullReferenceException();
				}
				return responses?.GeneratePackets(PacketType.WebPrdVaheds, (short)PrdVahedActions.SaveResponse);


			}
			catch (Exception error)
			{
				error.StartLog(nameof(GenerateSaveResponse));
				throw;
			}
			finally
			{
				monitor.Dispose();
			}
		}
		/// <summary>
		/// Unlike the save builders, a null or empty input and any other failure are logged and
		/// null is returned instead of an exception.
		/// </summary>
		public static List<Packet> GenerateReset(IEnumerable<WebPrdVahed> vaheds)
		{
			var monitor = new PerfMonitor(nameof(GenerateReset));
			try
			{
				if (vaheds == null || (vaheds != null && vaheds.Count() == 0))
				{
					throw new NullReferenceException();
				}

				return vaheds?.GeneratePackets(PacketType.WebPrdVaheds, (short)PrdVahedActions.Reset);


			}
			catch (Exception error)
			{
				error.StartLog(nameof(GenerateReset));
				return null;
			}
			finally
			{
				monitor.Dispose();
			}
		}

		/// <summary>
		/// If no handler is attached for the packet's action, the method returns without doing
		/// anything, and unknown actions are ignored. Each handler gets the connection's
		/// cancellation token and the value 60. OperationCanceledException propagates, while other
		/// errors are logged and swallowed.
		/// </summary>
		public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
		{
			if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
			var monitor = new PerfMonitor(nameof(DataReceived));
			try
			{
				switch ((PrdVahedActions)pack.PacketActions)
				{
					case PrdVahedActions.SaveRequest:
						if (OnSaveRequest == null) return;
						var saveEventArgs = new ConnectionEventArgs<WebPrdVahed>(pack, connectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveRequest, this, saveEventArgs, connection.cancellationToken, 60);

						break;
					case PrdVahedActions.SaveResponse:
						if (OnSaveResponse == null) return;
						var saveResArgs = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
						await Utilities.RaiseEvent(OnSaveResponse, this, saveResArgs, connection.cancellationToken, 60);
						break;
					case PrdVahedActions.ReadRequest:
						if (OnReadRequest == null) return;
						var readRequestEventArgs = new PrdVahedReadEventArgs { ConnectionUniqueId = connectionUniqueId, Connection = connection, Modified = Json.FromJson<PrdVahedReadEventArgs>(pack.Args[1]).Modified };
						await Utilities.RaiseEvent(OnReadRequest, this, readRequestEventArgs, connection.cancellationToken, 60);
						break;
					case PrdVahedActions.ReadResponse:
						// Continues if either handler is attached. The packet's IsSynced flag then
						// picks OnSync or OnReadResponse. The inner catch takes every exception,
						// so here a cancellation is logged rather than rethrown.
						if (OnReadResponse == null && OnSync == null) return;
						var readEventArgs = new ConnectionEventArgs<WebPrdVahed>(pack, connectionUniqueId, connection);
						try
						{
							if (pack.IsSynced)
								await Utilities.RaiseEvent(OnSync, this, readEventArgs, connection.cancellationToken, 60);
							else
								await Utilities.RaiseEvent(OnReadResponse, this, readEventArgs, connection.cancellationToken, 60);

						}
						catch (Exception error)
						{
							error.StartLog(nameof(DataReceived));
						}

						break;
					default:
						break;
				}
			}
			catch (OperationCanceledException)
			{
				throw;
			}
			catch (Exception error)
			{
				error.StartLog(nameof(DataReceived));
			}
			finally
			{
				monitor.Dispose();
			}
		}

		/// <summary>
		/// A repeated call returns at once. Clearing all five events releases the handlers, and any
		/// later DataReceived call throws ObjectDisposedException.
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
			}
			catch (Exception error)
			{
				error.StartLog(nameof(Dispose));
			}
		}
	}
}
