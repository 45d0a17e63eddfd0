/*
 * Describes one row of a tax table (year, a date range in two date forms, a price band, a
 * percentage and an initial value) and routes incoming tax-table packets to events. DataReceived
 * reads the packet's action code, builds the matching event arguments and raises one event through
 * Utilities.RaiseEvent with the connection's cancellation token, leaving the real work to
 * subscribers. TaxTableInstance gives a lazily created shared object, and the static GetFromApi
 * fetches rows from a remote service.
 */
using PacketParser.Attendance.InterFaces;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PacketParser.Attendance.LaborLaw
{

    [Serializable]
    public class WebTaxTable : Serializable<WebTaxTable>, ITaxTable, IHasGuid, IReceiver
    {
        public Guid Guid { get; set; } = System.Guid.NewGuid();
        const string Url = "http://laborlaw.example/Attendance/LaborLaw/";
        public DateTime Modified { get; set; }
        public short Year { get; set; }
        /// <summary>
        /// Starts as an empty string so the getter does not return null before any assignment;
        /// every assigned value passes through Text.FixString.
        /// </summary>
        private string _description = "";
        public string Description
        {
            get { return _description; }
            set { _description = Text.FixString(value); }
        }
        public DateTime StartDateM { get; set; }
        public string StartDateSh { get; set; }
        public DateTime EndDateM { get; set; }
        public string EndDateSh { get; set; }
        public decimal FromPrice { get; set; }
        public decimal ToPrice { get; set; }
        public decimal TaxPercentage { get; set; }
        public decimal InitialValue { get; set; }
        public static async Task<WebResponse<List<WebTaxTable>>> GetFromApi()
        {
            return await Utilities.GetFromApi<List<WebTaxTable>>(Url + "GetTaxTable", 3);
        }
        /// <summary>
        /// The empty static constructor keeps the runtime from initializing Instance early, so the
        /// shared object is created on the first read of TaxTableInstance.
        /// </summary>
        class NestedWebTaxTable
        {
            static NestedWebTaxTable() { }
            internal static readonly WebTaxTable Instance = new WebTaxTable();
        }
        public static WebTaxTable TaxTableInstance => NestedWebTaxTable.Instance;
        /// <summary>
        /// Cancellation is rethrown to the caller, while any other exception is logged and
        /// swallowed; the PerfMonitor is disposed in every case.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(DataReceived));

            try
            {
                switch ((TaxTableActions)pack.PacketActions)
                {
                    case TaxTableActions.SaveRequest:
                        var saveRequest = new ConnectionEventArgs<WebTaxTable>(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveRequest, this, saveRequest, connection.cancellationToken);
                        break;
                    case TaxTableActions.SaveResponse:
                        var saveResponse = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                        await Utilities.RaiseEvent(OnSaveResponse, this, saveResponse, connection.cancellationToken);
                        break;
                    case TaxTableActions.ReadRequest:
                        // Read requests carry their arguments as JSON in the packet's second
                        // argument, so the connection details are filled in after deserializing.
                        var readRequest = Json.FromJson<GeneralReadEventArgs>(pack.Args[1], true);
                        readRequest.ConnectionUniqueId = connectionUniqueId;
                        readRequest.Connection = connection;
                        await Utilities.RaiseEvent(OnReadRequest, this, readRequest, connection.cancellationToken);
                        break;
                    case TaxTableActions.ReadResponse:

                        var rec = new ConnectionEventArgs<WebTaxTable>(pack, connectionUniqueId, connection);
                        // The same read response goes to OnSync when the packet is marked synced
                        // and to OnReadResponse otherwise; only one of the two fires.
                        if (pack.IsSynced)
                            await Utilities.RaiseEvent(OnSync, this, rec, connection.cancellationToken);
                        else
                            await Utilities.RaiseEvent(OnReadResponse, this, rec, connection.cancellationToken);
                        break;
                    // These actions, like any unknown code, are accepted without raising an event.
                    case TaxTableActions.LinkTasvieh:
                    case TaxTableActions.LinkPayment:
                    case TaxTableActions.Reset:
                        break;

                    default:
                        break;
                }
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            finally
            {
                monitor.Dispose();
            }
        }
        public event Func<object, GeneralReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebTaxTable>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebTaxTable>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebTaxTable>, Task> OnSync;
    }
}
