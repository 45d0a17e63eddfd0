/*
 * Defines a serializable GPS point that carries position, timing, distance and display data, and
 * builds and dispatches the GPS packets exchanged over a connection. The static Generate methods
 * wrap a read request, or collections of points, save responses or reset items, into Packet
 * objects tagged with PacketType.Gps and a GpsActions code. On the receiving side, DataReceived
 * maps the packet's action code back to GpsActions and raises the matching async event with the
 * connection's cancellation token. Dispose marks the instance disposed and detaches all handlers,
 * after which DataReceived refuses to run.
 */
namespace PacketParser.Entities
{
    using Newtonsoft.Json;
    using PacketParser.EventArgs;
    using SharedPerformanceEntites.Entities.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    using static PacketParser.Entities.WebErrorLog;

    [Serializable]
    public class WebGPS : Serializable<WebGPS>, IGPS, IHasGuid, IReceiver, INpDisposable
    {
        public int Id { get; set; }
        /// <summary>
        /// Each short-named property reads and writes the same value as the long-named property
        /// beside it, so setting either name changes both.
        /// </summary>
        public int I { get => Id; set => Id = value; }
        public int UId { get; set; }
        public int U { get => UId; set => UId = value; }
        public DateTime DateM { get; set; } = DateTime.Now;
        public DateTime D { get => DateM; set => DateM = value; }
        public short UserAccId { get; set; }
        public short A4 { get => UserAccId; set => UserAccId = value; }
        public Guid UserAccGuid { get; set; } = Guid.Empty;
        public Guid A5 { get => UserAccGuid; set => UserAccGuid = value; }
        public double Distance { get; set; }
        public double Di { get => Distance; set => Distance = value; }
        public EnGpsActivity Activity { get; set; }
        /// <summary>
        /// The [DefaultValue] on each alias matches the initializer or default of its backing
        /// property: None here, "Null.png" for A7 and double.MaxValue for B8.
        /// </summary>
        [DefaultValue(EnGpsActivity.None)]
        public EnGpsActivity A { get => Activity; set => Activity = value; }
        public string Icon { get; set; } = "Null.png";
        [DefaultValue("Null.png")]
        public string A7 { get => Icon; set => Icon = value; }
        public double FromStartPointDistance { get; set; }
        public double A8 { get => FromStartPointDistance; set => FromStartPointDistance = value; }
        public string Description
        {
            get
            {
                try
                {
                    // The label starts with GPSTime's hour and minute as plain integers without
                    // padding, so 09:05 appears as "9:5"; each extra part is appended after a " **
                    // " separator.
                    string _Description = $"زمان {this.GPSTime.Hour}:{this.GPSTime.Minute}";


                    // The stop duration is added only past 120 seconds, so a point held for
                    // exactly 120 seconds shows no duration.
                    if (this.PointDurationSeconds > 120)
                        _Description += $" ** مدت توقف:{this.PointDurationTime}";

                    // The rounding sets the cutoff: 0.4 rounds to 0 and is left out, and 0.6
                    // rounds to 1 and is shown. Math.Round defaults to round-half-to-even, so 0.5
                    // also rounds to 0 and is omitted. "N0" writes whole numbers with group
                    // separators, e.g. 1234.6 becomes "1,235" under a culture that uses commas.
                    if (Math.Round(this.FromLastPointDistance, 0) > 0)
                        _Description += $" ** فاصله از نقطه قبلی:{this.FromLastPointDistance.ToString("N0")}متر";

                    if (Math.Round(this.FromStartPointDistance, 0) > 0)
                        _Description += $" ** فاصله از ابتدای مسیر:{this.FromStartPointDistance.ToString("N0")}متر";


                    return _Description;
                }
                catch (Exception _Error)
                {

                    // Any failure while building the label is logged and yields an empty string
                    // rather than throwing from a property getter.
                    _Error.StartLog("");
                    return "";
                }
            }
            // The setter discards its value, so the label is always recomputed from the other
            // properties. Assigning Description or A9 has no effect.
            set => _ = value;
        }
        public string A9 { get => Description; set => Description = value; }
        public string ColorHex { get; set; }
        public string B1 { get => ColorHex; set => ColorHex = value; }
        public string PointNumber { get; set; } = ".";

        /// <summary>
        /// Seconds are divided by 60 and cast to int, which truncates. 150 seconds gives 2.5 and
        /// then 2 minutes before formatting.
        /// </summary>
        public string PointDurationTime => Calendar.Minutes2TimeFormat((int)(this.PointDurationSeconds / 60));
        public string B2 => PointDurationTime;
        public DateTime GPSTime { get; set; } = DateTime.Now;
        public DateTime B3 { get => GPSTime; set => GPSTime = value; }
        public double Latitude { get; set; }
        public double B4 { get => Latitude; set => Latitude = value; }
        public double Longitude { get; set; }
        public double B5 { get => Longitude; set => Longitude = value; }
        public double Speed { get; set; }
        public double B6 { get => Speed; set => Speed = value; }
        public double Time { get; set; }
        public double B7 { get => Time; set => Time = value; }
        /// <summary>
        /// Starts at double.MaxValue, so an unset accuracy reads as the largest possible value
        /// rather than as 0.
        /// </summary>
        public double Accuracy { get; set; } = double.MaxValue;
        [DefaultValue(double.MaxValue)]
        public double B8 { get => Accuracy; set => Accuracy = value; }
        public double Altitude { get; set; }
        public double B9 { get => Altitude; set => Altitude = value; }
        public double Bearing { get; set; }
        public double C1 { get => Bearing; set => Bearing = value; }
        public double FromLastPointDistance { get; set; }
        public double C2 { get => FromLastPointDistance; set => FromLastPointDistance = value; }
        public double PointDurationSeconds { get; set; }
        public double C3 { get => PointDurationSeconds; set => PointDurationSeconds = value; }
        public int PreviewsID { get; set; }
        public int C4 { get => PreviewsID; set => PreviewsID = value; }
        /// <summary>
        /// Each new instance gets a fresh Guid unless one is assigned, e.g. during deserialization.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public Guid G { get => Guid; set => Guid = value; }
        public DateTime Modified { get; set; }
        public DateTime InsertTime { get; set; }
        public Guid UserGuid { get; set; } = Guid.Empty;
        public WebUserInformation UserInfo { get; set; }
        public WebUserInformation C6 { get => UserInfo; set => UserInfo = value; }
        public Guid C7 { get => UserGuid; set => UserGuid = value; }
        /// <summary>
        /// Handlers return Task so DataReceived can await them, and they are invoked with the
        /// connection's cancellation token.
        /// </summary>
        public event Func<object, GpsReadEventArgs, Task> OnReadRequest;
        public event Func<object, ConnectionEventArgs<WebGPS>, Task> OnReadResponse;
        public event Func<object, ConnectionEventArgs<WebGPS>, Task> OnSaveRequest;
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, ConnectionEventArgs<WebGPS>, Task> OnSync;


        public static Packet GenerateReadRequest(int requestedUId, DateTime date1, DateTime date2)
        {
            using (new PerfMonitor("GenerateReadRequest"))
            {
                try
                {
                    // Args[0] holds the numeric action code as text. Args[1] holds the request
                    // arguments in their ToString form, which DataReceived parses back with
                    // FromJson, so that ToString must emit JSON that FromJson<GpsReadEventArgs>
                    // accepts.
                    var _Args = new List<string>
                     {
                         ((short)GpsActions.ReadRequest).ToString(),
                         new GpsReadEventArgs
                         {
                             RequestedUId = requestedUId,
                             Date1 = date1,
                             Date2 = date2
                         }.ToString()
                     };
                    return new Packet(PacketType.Gps, (short)GpsActions.ReadRequest, null,
                        _Args.ToArray(), 0, 1, Guid.NewGuid(), false, 0);
                }
                catch (Exception _Error)
                {
                    // Errors are logged and null is returned, so callers must check for null
                    // before sending.
                    _Error.StartLog();
                    return null;
                }
            }
        }

        public static List<Packet> GenerateReadResponse(IEnumerable<WebGPS> items)
        {
            // A null or empty sequence throws before any packet work starts. Count() enumerates
            // the sequence once just for this check.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();

            using (new PerfMonitor("GenerateReadResponse"))
            {
                try
                {
                    // Failures inside packet generation are logged and turned into a null result
                    // instead of an exception.
                    return items?.GeneratePackets(PacketType.Gps, (short)GpsActions.ReadResponse);
                }
                catch (Exception _Error)
                {
                    _Error.StartLog();
                    return null;
                }
            }
        }

        public static List<Packet> GenerateSaveRequest(IEnumerable<WebGPS> gpses)
        {
            using (new PerfMonitor(nameof(GenerateSaveRequest)))
            {
                try
                {
                    // A null sequence yields null. Unlike the read methods, any generation error
                    // is logged and then rethrown to the caller.
                    return gpses?.GeneratePackets(PacketType.Gps, (short)GpsActions.SaveRequest);
                }
                catch (Exception _Error)
                {
                    _Error.StartLog();
                    throw;
                }
            }
        }

        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> responses, bool isSync = false)
        {
            using (new PerfMonitor(nameof(GenerateSaveResponse)))
            {
                try
                {
                    // isSync is passed through to packet generation, and errors are logged and
                    // rethrown as in GenerateSaveRequest.
                    return responses?.GeneratePackets(PacketType.Gps, (short)GpsActions.SaveResponse,
                          isSync: isSync);
                }
                catch (Exception _Error)
                {
                    _Error.StartLog();
                    throw;
                }
            }
        }

        public static List<Packet> GenerateReset(IEnumerable<WebGPS> gpses)
        {
            using (new PerfMonitor("GenerateReset"))
            {
                try
                {
                    // There is no null-conditional call here. Any exception from generation,
                    // including one caused by a null argument, is logged and null is returned.
                    return gpses.GeneratePackets(PacketType.Gps, (short)GpsActions.Reset);
                }
                catch (Exception _Error)
                {
                    _Error.StartLog();
                    return null;
                }
            }
        }

        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // The disposed check comes first, so a disposed instance throws even when connection
            // is null.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (new PerfMonitor())
            {
                try
                {
                    // A null connection ends processing silently. The rest of the method uses
                    // connection.cancellationToken, which requires a non-null connection.
                    if (connection == null)
                        return;

                    // Cancellation is checked once before dispatch. The resulting
                    // OperationCanceledException is rethrown below rather than logged.
                    connection?.cancellationToken.ThrowIfCancellationRequested();
                    // Action codes with no case here, and Reset, are ignored without raising any
                    // event.
                    switch ((GpsActions)pack.PacketActions)
                    {
                        case GpsActions.SaveResponse:
                            if (OnSaveResponse != null)
                            {
                                await OnSaveResponse.RaiseEvent(this, new SaveResponseEventArgs(pack, connectionUniqueId, connection), connection.cancellationToken);
                            }
                            break;
                        case GpsActions.ReadRequest:
                            if (OnReadRequest != null)
                            {
                                // Only Args[1] is parsed; Args[0] holds the action code written by
                                // GenerateReadRequest. The connection details are attached after
                                // parsing because they travel outside the packet.
                                var _Args = PacketParser.Json.FromJson<GpsReadEventArgs>(pack.Args[1]);
                                _Args.ConnectionUniqueId = connectionUniqueId;
                                _Args.Connection = connection;
                                await OnReadRequest.RaiseEvent(this, _Args, connection.cancellationToken);
                            }
                            break;
                        case GpsActions.ReadResponse:
                            if (OnReadResponse != null || OnSync != null)
                            {
                                ConnectionEventArgs<WebGPS> _Args = new ConnectionEventArgs<WebGPS>(pack, connectionUniqueId, connection);
                                // The packet's IsSynced flag chooses between OnSync and
                                // OnReadResponse. Both receive the same ConnectionEventArgs.
                                if (pack.IsSynced)
                                {
                                    await OnSync.RaiseEvent(this, _Args, connection.cancellationToken);
                                }
                                else
                                {
                                    await OnReadResponse.RaiseEvent(this, _Args, connection.cancellationToken);
                                }
                            }
                            break;
                        case GpsActions.Reset:
                            break;
                        case GpsActions.SaveRequest:
                            if (OnSaveRequest != null)
                            {
                                var _SaveFrom_UserArgs = new ConnectionEventArgs<WebGPS>(pack, connectionUniqueId, connection);
                                await OnSaveRequest.RaiseEvent(this, _SaveFrom_UserArgs, connection.cancellationToken);
                            }
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation propagates to the caller so the connection can stop. Every
                    // other exception is logged and swallowed, so one failing handler does not end
                    // the receive call.
                    throw;
                }
                catch (Exception _Error)
                {
                    _Error.StartLog();
                }
            }
        }

        public void Dispose()
        {
            try
            {
                // Setting the flag before clearing handlers makes repeated Dispose calls return
                // immediately.
                if (this.IsDisposed) return;
                IsDisposed = true;

                // Nulling each event drops the references to subscriber delegates, so handlers
                // attached before disposal are no longer invoked.
                if (OnReadRequest != null) OnReadRequest = null;
                if (OnReadResponse != null) OnReadResponse = null;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                if (OnSync != null) OnSync = null;
            }
            catch (Exception _Error)
            {
                // Errors during disposal are logged rather than thrown.
                _Error.StartLog("");
            }
        }

        const int ChunckSizeKB = 100;

        /// <summary>
        /// Excluded from both XML and JSON serialization, so a deserialized copy always starts as
        /// not disposed. The setter is protected, so only this class and its subclasses can change
        /// the flag.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }
    }
}
