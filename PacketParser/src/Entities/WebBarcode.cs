/*
 * Holds one barcode record and turns barcode data into packets and back. The static Generate
 * methods build outgoing packets for the four barcode actions. DataReceived reads an incoming
 * packet's action and raises the matching event with arguments built from that packet. Each method
 * wraps its work in a PerfMonitor that is disposed in finally, and logs exceptions to WebErrorLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PacketParser.EventArgs;
using System.ComponentModel;

namespace PacketParser.Entities
{    
	public class WebBarcode : Serializable<WebBarcode>, IBarcode
	{
		/// <summary>
		/// Each one-letter property below forwards to a named property, so both names read and
		/// write one value and none stores anything of its own.
		/// </summary>
		public string a { get => Name; set => Name = value; }
		public string b { get => BarCode; set => BarCode = value; }
		public string c { get => Description; set => Description = value; }
		public DateTime d { get => CreateDate; set => CreateDate = value; }
		public DateTime e { get => ExpireDate; set => ExpireDate = value; }
		public Int16 DepotId { get; set; }
		public Int16 g { get => DepotId; set => DepotId = value; }
		/// <summary>
		/// The DefaultValue attributes on h, j and k state the same defaults that the initializers
		/// of PriceType, Type and Quantity set below.
		/// </summary>
		[DefaultValue(EnPriceType.Free)]
		public EnPriceType h { get => PriceType; set => PriceType = value; }
		public decimal Price { get; set; }
		public decimal i { get => Price; set => Price = value; }
		[DefaultValue(BarcodePriceType.PerPrice)]
		public BarcodePriceType j { get => Type; set => Type = value; }
		[DefaultValue(1d)]
		public double k { get => Quantity; set => Quantity = value; }
        public Int16 PriceT { get; set; }
		public Int16 L { get => PriceT; set => PriceT = value; }
		public Guid DepotGuid { get; set; }
		public Guid M { get => DepotGuid; set => DepotGuid = value; }
		public String Name { get; set; } = "";
		public String BarCode { get; set; } = "";
		public String Description { get; set; } = "";
		public DateTime CreateDate { get; set; } = DateTime.Now;
		public DateTime ExpireDate { get; set; } = DateTime.MaxValue;
		public EnPriceType PriceType { get; set; } = EnPriceType.Free;
		public BarcodePriceType Type { get; set; } = BarcodePriceType.PerPrice;
		public Double Quantity { get; set; } = 1;

		/// <summary>
		/// Handlers are awaited through Utilities.RaiseEvent with the connection's cancellation
		/// token; DataReceived picks which event fires from the packet action.
		/// </summary>
		public event Func<object, BarcodeReadEventArgs, Task> OnReadRequest;
		public event Func<object, ConnectionEventArgs<WebBarcode>, Task> OnReadResponse;
		public event Func<object, ConnectionEventArgs<WebBarcode>, Task> OnSaveRequest;
		public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
		public event Func<object, ConnectionEventArgs<WebBarcode>, Task> OnSync;

		/// <summary>
		/// Builds a read request with no contents and two args: the barcode table part code first,
		/// then the serialized read arguments carrying the modified time. Unlike the list
		/// generators, a failure here is logged and rethrown.
		/// </summary>
		public static Packet GenerateReadRequest(DateTime modified)
		{
			PerfMonitor monitor = new PerfMonitor("GenerateReadRequest");
			try
			{
				List<String> parameters = new List<string>();
				parameters.Add(((short)DataStructures.WebBarcodePart.BarcodeTable).ToString());
				parameters.Add(new BarcodeReadEventArgs { Modified = modified }.ToString());
				var retPacket = new Packet(PacketType.Barcode,
					(Int16)BarcodeActions.ReadRequest,
					null, parameters.ToArray());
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
		public static List<Packet> GenerateReadResponse(IEnumerable<WebBarcode> barcodes, bool isSync = false)
		{
			// A null or empty sequence throws NullReferenceException here, before the monitor
			// starts and outside the try, so that case is not logged; failures inside
			// GeneratePackets are logged and yield null.
			if (barcodes == null || barcodes.Count() <= 0) throw new NullReferenceException();
			PerfMonitor monitor = new PerfMonitor("GenerateReadResponse");
			try
			{
				// isSync is passed to GeneratePackets; on receipt, a packet whose IsSynced is set
				// goes to OnSync instead of OnReadResponse.
				return barcodes != null ? Utilities.GeneratePackets(barcodes, PacketType.Barcode, (Int16)BarcodeActions.ReadResponse, isSync: isSync) : null;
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
		public static List<Packet> GenerateSaveRequest(IEnumerable<WebBarcode> barcodes)
		{
			PerfMonitor monitor = new PerfMonitor("GenerateSaveRequest");
			try
			{
				// A null sequence returns null without calling GeneratePackets; an exception from
				// it is logged and also yields null, so callers must check the result.
				return barcodes != null ? Utilities.GeneratePackets(barcodes, PacketType.Barcode, (Int16)BarcodeActions.SaveRequest) : null;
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
		public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses)
		{
			PerfMonitor monitor = new PerfMonitor("GenerateSaveResponse");
			try
			{
				// Same rules as GenerateSaveRequest: null input or a failure gives null, and the
				// responses are packed under the barcode packet type with the SaveResponse action.
				return responses != null ? Utilities.GeneratePackets(responses, PacketType.Barcode, (Int16)BarcodeActions.SaveResponse) : null;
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
		/// Handles incoming barcode packets by action; a read request gets the modified time
		/// GenerateReadRequest wrote in the packet's read arguments.
		/// </summary>
		public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
		{
            PerfMonitor monitor = new PerfMonitor("DataReceived");
            try
            {
                // Actions outside the four handled cases fall through the switch and do nothing.
                switch ((BarcodeActions)pack.PacketActions)
                {
                    case BarcodeActions.SaveRequest:
                        {
                            var e = new ConnectionEventArgs<WebBarcode>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, e, connection.cancellationToken);
                            break;
                        }
                    case BarcodeActions.SaveResponse:
                        {
                            var e = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, e, connection.cancellationToken);
                            break;
                        }
                    case BarcodeActions.ReadRequest:
                        {
                            // Args[1] is the serialized read arguments that GenerateReadRequest
                            // placed after the table part code; a missing or malformed entry
                            // throws and is logged by the outer catch.
                            var e = new BarcodeReadEventArgs { ConnectionUniqueId = connectionUniqueId, Connection = connection, Modified = Json.FromJson<BarcodeReadEventArgs>(pack.Args[1]).Modified };
                            await Utilities.RaiseEvent(OnReadRequest, this, e, connection.cancellationToken);
                            break;
                        }
                    case BarcodeActions.ReadResponse:
                        {
                            var e = new ConnectionEventArgs<WebBarcode>(pack, connectionUniqueId, connection);
                            try
                            {
                                // A synced read response goes only to OnSync; the break leaves the
                                // switch, so OnReadResponse is not raised for it.
                                if (pack.IsSynced)
                                {
                                    await Utilities.RaiseEvent(OnSync, this, e, connection.cancellationToken);
                                    break;
                                }
                                await Utilities.RaiseEvent(OnReadResponse, this, e, connection.cancellationToken);

                            }
                            catch (Exception exp)
                            {
                                // Handler failures for read responses are logged here and never
                                // reach the outer catch.
                                WebErrorLog.ErrorLogInstance.StartLog(exp);
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the awaiting caller sees DataReceived
                // complete normally.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }
	}
}
