/*
 * Holds one address record and moves it over the packet channel. GenerateSaveRequest packs the
 * record as JSON contents, while GenerateSaveResponse packs only a success flag in the args.
 * DataReceived on the receiving side unpacks either form and raises OnSaveRequest or
 * OnSaveResponse with connection and part data attached. Dispose marks the object disposed and
 * drops both event handler lists, after which DataReceived refuses to run.
 */
using System;
using System.Threading.Tasks;
using SharedPerformanceEntites.Entities.Interfaces;
using System.Collections.Generic;
using Newtonsoft.Json;
using PacketParser.EventArgs;

namespace PacketParser.Entities
{

    public class WebCustomerAddress : Serializable<WebCustomerAddress>, ICustomerAddress, IHasGuid, INpDisposable, IDisposable
    {
        public event Func<object, CustomerAddressSaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, CustomerAddressSaveRequestEventArgs, Task> OnSaveRequest;

        /// <summary>
        /// Each new instance gets a fresh Guid unless it is overwritten afterwards.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public Int16 Id { get; set; }
		/// <summary>
		/// Each one-letter property here forwards to the named property just above it, so both
		/// names share one value.
		/// </summary>
		public Int16 A { get => Id; set => Id = value; }
		public Int16 State { get; set; }
		public Int16 B { get => State; set => State = value; }
		public Int16 City { get; set; }
		public Int16 C { get => City; set => City = value; }
		public string Address { get; set; }
		public string D { get => Address; set => Address = value; }
		public string PostalCode { get; set; }
		public string E { get => PostalCode; set => PostalCode = value; }
		public string FullName { get; set; }
		public string F { get => FullName; set => FullName = value; }
		public string Phone { get; set; }
		public string G { get => Phone; set => Phone = value; }
		public string CellPhone { get; set; }
		public string H { get => CellPhone; set => CellPhone = value; }
		public string NationalCode { get; set; }
		public string J { get => NationalCode; set => NationalCode = value; }
		public DateTime Modified { get; set; }
		#region INpDisposable

		[System.Xml.Serialization.XmlIgnore]
		[JsonIgnore]
		public virtual bool IsDisposed { get; protected set; }

		#endregion

		#region Static
		/// <summary>
		/// A null address throws ArgumentNullException, which is logged and rethrown like any other
		/// failure. Args[0] is the Customer table part code; the address itself travels as JSON
		/// bytes in the packet contents.
		/// </summary>
		public static Packet GenerateSaveRequest(WebCustomerAddress address)
		{
			PerfMonitor monitor = new PerfMonitor("GenerateSaveRequest");
			try
			{
				if (address == null)
					throw new ArgumentNullException(nameof(address));
				List<String> parameters = new List<string>();
				parameters.Add(((short)DataStructures.enVisitorTableParts.Customer).ToString());
				var retPacket = new Packet(PacketType.CustomerAddress,
					(Int16)CusAddressAction.SaveRequest,
					PacketParser.Json.ToBytesJson(address), parameters.ToArray());
				return retPacket;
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
		/// The success flag travels in Args[1] as serialized CustomerAddressSaveResponseEventArgs,
		/// and the contents stay null; DataReceived reads that same arg back.
		/// </summary>
		public static Packet GenerateSaveResponse(bool success)
		{
			PerfMonitor monitor = new PerfMonitor("GenerateSaveResponse");
			try
			{
				List<String> parameters = new List<string>();
				parameters.Add(((short)DataStructures.enVisitorTableParts.Customer).ToString());
				parameters.Add((new CustomerAddressSaveResponseEventArgs() { Success = success }).ToString());
				var retPacket = new Packet(PacketType.CustomerAddress,
					(Int16)CusAddressAction.SaveResponse, null, parameters.ToArray());
				return retPacket;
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
		public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
		{
			// This check sits outside the try, so the ObjectDisposedException reaches the caller
			// and is not logged.
			if (IsDisposed)
				throw new ObjectDisposedException(GetType().Name);

			PerfMonitor monitor = new PerfMonitor("DataReceived");
			try
			{
				switch ((CusAddressAction)pack.PacketActions)
				{
					case CusAddressAction.SaveRequest:
						{
							// The contents are parsed back into an address, the inverse of the
							// JSON bytes written by GenerateSaveRequest.
							var customer = PacketParser.Json.FromJson<WebCustomerAddress>(pack.PacketContents, true);
							var e = new CustomerAddressSaveRequestEventArgs()
							{
								ConnectionUniqueId = connectionUniqueId,
								Connection = connection,
								CustomerAddress = customer,
								PacketReferenceId = pack.PacketReferenceId,
								Part = pack.Part,
								TotalParts = pack.TotalParts,
							};

							await Utilities.RaiseEvent(OnSaveRequest, this, e, connection.cancellationToken);
							break;
						}
					case CusAddressAction.SaveResponse:
						{
							// The event args are deserialized from Args[1] rather than built
							// fresh, so Success comes from the sender; the connection and part
							// fields are filled in afterwards.
							var e = PacketParser.Json.FromJson<CustomerAddressSaveResponseEventArgs>(pack.Args[1], true);
							e.ConnectionUniqueId = connectionUniqueId;
							e.Connection = connection;
							e.Part = pack.Part;
							e.TotalParts = pack.TotalParts;
							e.PacketReferenceId = pack.PacketReferenceId;
							await Utilities.RaiseEvent(OnSaveResponse, this, e, connection.cancellationToken);
							break;
						}
				}
			}
			catch (Exception ex)
			{
				// Parse and handler failures are logged and swallowed, so the caller's await
				// completes normally.
				WebErrorLog.ErrorLogInstance.StartLog(ex);
			}
			finally
			{
				monitor.Dispose();
			}
		}

		public void Dispose()
		{
			try
			{
				if (IsDisposed == true)
				{
					return;
				}
				IsDisposed = true;

				// Clearing both events drops every subscriber, so later raises reach no handler.
				if (OnSaveRequest != null)
				{
					OnSaveRequest = null;
				}
				if (OnSaveResponse != null)
				{
					OnSaveResponse = null;
				}
			}
			catch (Exception exp)
			{
				WebErrorLog.ErrorLogInstance.StartLog(exp);
			}
		}
	}
}
