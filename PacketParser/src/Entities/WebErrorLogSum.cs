/*
 * Represents a summarized error-log entry and builds and dispatches the ErrorLog packets that
 * carry such entries. Static Generate methods either put a request's fields as JSON in argument 1
 * after the action code, or put a list of entries as JSON content. DataReceived on an instance
 * decodes an incoming packet by action and raises OnReadRequest, OnReadResponse or OnNewError. The
 * A- and B-prefixed properties forward to named properties or shared backing lists. Dispose clears
 * handlers and both lists, after which DataReceived throws ObjectDisposedException.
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
    public class WebErrorLogSum: Serializable<IErrorLogSum>, IErrorLogSum

    {
		private const int ChunckSizeKB = 100;
        #region Varilbles
        /// <summary>
        /// Source starts as WebService and Priority as Low, matching the DefaultValue on A2; the
        /// strings start empty rather than null.
        /// </summary>
        public ENSource Source { get; set; } = ENSource.WebService;
        public string Version { get; set; } = "";
        public string ClassName { get; set; } = "";
        public string FuncName { get; set; } = "";
        public EnPriority Priority { get; set; } = EnPriority.Low;
        /// <summary>
        /// Backing field for ExceptionMessage, which stores values as given and normalizes line
        /// endings only when read.
        /// </summary>
        private string _exceptionMessage = "";
        #endregion

        /// <summary>
        /// Filtered read: state, the time range, the sources, HashList and top (100 when omitted)
        /// go into ErrorLogSumEventArgs serialized with ToStringJson as argument 1. A null sources
        /// stays null rather than becoming an empty list. Failures are logged and rethrown.
        /// </summary>
        public static Packet GenerateReadRequest(short state,DateTime min,DateTime max,IEnumerable<ENSource> sources,string HashList,short top = 100)
        {
            using (new PerfMonitor())
            try
            {
                var argList = new List<string>();
                var type = ErrorLogSumActions.ReadRequest;
                argList.Add(((short)type).ToString());
                argList.Add(new ErrorLogSumEventArgs {State = state,Min = min,Max = max,Top = top,Sources = sources?.ToList(),HashList = HashList}.ToStringJson());
                return new Packet(PacketType.ErrorLog, (byte)type, null, argList.ToArray());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                throw;
            }
        }

        /// <summary>
        /// Has its own action code, but DataReceived raises OnReadRequest for it too. Modified is
        /// set and the other fields are left at their defaults.
        /// </summary>
        public static Packet GenerateReadByModifiedRequest(DateTime date)
        {
            using (new PerfMonitor())
                try
                {
                    var argList = new List<string>();
                    var type = ErrorLogSumActions.ReadByModifiedRequest;
                    argList.Add(((short)type).ToString());
                    argList.Add(new ErrorLogSumEventArgs {Modified = date}.ToStringJson());
                    return new Packet(PacketType.ErrorLog, (byte)type, null, argList.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
        }

        /// <summary>
        /// Shares the ReadRequest action code with the filtered overload. The two differ only in
        /// which argument fields are set, so a handler receives both through one event and tells
        /// them apart by those fields.
        /// </summary>
        public static Packet GenerateReadRequest(int id)
        {
            using (new PerfMonitor())
                try
                {
                    var argList = new List<string>();
                    var type = ErrorLogSumActions.ReadRequest;
                    argList.Add(((short)type).ToString());
                    argList.Add(new ErrorLogSumEventArgs { Id = id }.ToStringJson());
                    return new Packet(PacketType.ErrorLog, (byte) type, null, argList.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }

        }
        /// <summary>
        /// Null or empty items throw before the try and reach the caller unlogged. Failures inside
        /// GeneratePackets are logged and return null.
        /// </summary>
        public static List<Packet> GenerateReadResponse(List<IErrorLogSum> items) 
        {
            if (items == null || items.Count <= 0)
                throw new NullReferenceException();
            using (new PerfMonitor())
                try
                {
                    return items?.GeneratePackets(PacketType.ErrorLog, (byte)ErrorLogSumActions.ReadResponse);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    return null;
                }
        }

		
		/// <summary>
		/// Puts the whole list into the packet content as JSON, with only the action code as an
		/// argument, so it yields one packet however many items are given. DataReceived parses that
		/// content back into a List&lt;WebErrorLogSum&gt;.
		/// </summary>
		public static Packet GenerateNewError(List<IErrorLogSum> items)
        {
            using (new PerfMonitor())
                try
                {
                    var argList = new List<string>();
                    var type = ErrorLogSumActions.NewError;
                    argList.Add(((short)type).ToString());

                    return new Packet(PacketType.ErrorLog, (byte) ErrorLogSumActions.NewError, items.ToBytesJson(), argList.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
        }
        
        /// <summary>
        /// A null packet throws NullReferenceException inside the try, so it is logged rather than
        /// silently ignored. The response and new-error cases pass handlers only the decoded list,
        /// with no connection details. Cancellation propagates; every other exception, including a
        /// JSON parse failure, is logged and swallowed.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (new PerfMonitor())
            {
                try
                {
                    switch ((ErrorLogSumActions)pack.PacketActions)
                    {
                        default:
                            break;
                        case ErrorLogSumActions.ReadRequest:
                            // Args[1] holds the JSON written by the Generate request methods. The
                            // connection id and connection are attached after parsing so the
                            // handler knows the sender.
                            var e = Json.FromJson<ErrorLogSumEventArgs>(pack.Args[1]);
                            e.ConnectionUniqueId = ConnectionUniqueId;
                            e.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, e, connection.cancellationToken);
                            break;
                        case ErrorLogSumActions.ReadByModifiedRequest:
                            // Same handling and same event as ReadRequest.
                            var args = Json.FromJson<ErrorLogSumEventArgs>(pack.Args[1]);
                            args.Connection = connection;
                            args.ConnectionUniqueId = ConnectionUniqueId;
                            await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                            break;
                        case ErrorLogSumActions.ReadResponse:
                            // Response and new-error payloads come from PacketContents, not Args,
                            // matching GenerateNewError, which writes the list as content.
                            var data = Json.FromJson<List<WebErrorLogSum>>(pack.PacketContents);
                            await Utilities.RaiseEvent(OnReadResponse, this, data, connection.cancellationToken);
                            break;
                        case ErrorLogSumActions.NewError:
                            var newError = Json.FromJson<List<WebErrorLogSum>>(pack.PacketContents);
                            await Utilities.RaiseEvent(OnNewError, this, newError, connection.cancellationToken);
                            break;
                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                }
            }
        }

        public event Func<object, ErrorLogSumEventArgs, Task> OnReadRequest;
        public event Func<object, List<WebErrorLogSum>, Task> OnReadResponse;
        public event Func<object, List<WebErrorLogSum>, Task> OnNewError;

        /// <summary>
        /// Forwards to Dispose(true), so both overloads run the same cleanup.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Sets IsDisposed first so later calls return early, then drops all three event handlers.
        /// It clears the error and state-change lists through their setters; Errors shares storage
        /// with B4, and B5 with StateChanges. Errors are logged, not thrown.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            try
            {
                if(IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                if(OnReadRequest != null)
                {
                    OnReadRequest = null;
                }
                if(OnReadResponse != null)
                {
                    OnReadResponse = null;
                }
                if(OnNewError != null)
                {
                    OnNewError = null;
                }
                Errors = null;
                B5 = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }
        }
        public Guid Guid { get; set; }
        public int HashAll { get; set; }
        /// <summary>
        /// A1 to A9 and B2 to B7 forward to named properties, so writing either name changes the
        /// value read through the other.
        /// </summary>
        public int A1
        {
            get => HashAll;
            set => HashAll = value;
        }
        [DefaultValue(ENSource.WebService)]
        public ENSource A2
        {
            get => Source;
            set => Source = value;
        }

        public string A3
        {

            get => Version;
            set => Version = value;
        }

        public string A4
        {
            get => ClassName;
            set => ClassName = value;
        }

        public string A5
        {
            get => FuncName;
            set => FuncName = value;
        }

        public short Status { get; set; }

        public short A6
        {
            get => Status;
            set => Status = value;
        }
        public string ExceptionType { get; set; }

        public string A7
        {
            get => ExceptionType;
            set => ExceptionType = value;
        }

        /// <summary>
        /// The getter turns every line break into CRLF. CRLF first becomes LF so it is not doubled,
        /// then a lone CR becomes LF, then every LF becomes CRLF. Example: "a\r\nb\rc\nd" becomes
        /// "a\nb\nc\nd", then "a\r\nb\r\nc\r\nd"; without the first step the CRLF would turn into
        /// two breaks. A null value comes back as null, and on failure the error is logged and a
        /// fixed placeholder text is returned instead of throwing.
        /// </summary>
        public string ExceptionMessage
        {
            get
            {
                try
                {
                    if (_exceptionMessage != null)
                    {
                        return _exceptionMessage.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");

                    }
                    else
                    {
                        return _exceptionMessage;
                    }
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception, "");
                    return "this msg from property catch value is null";
                }
            }
            set => _exceptionMessage = value;

        }

        public string Description { get; set; }

        /// <summary>
        /// Goes through ExceptionMessage, so it also returns the normalized text.
        /// </summary>
        public string A8
        {
            get => ExceptionMessage;
            set => ExceptionMessage = value;
        }

        public DateTime FirstLogTime { get; set; }

        public DateTime A9
        {
            get => FirstLogTime;
            set => FirstLogTime = value;
        }

        /// <summary>
        /// Reported is internal, so code outside the assembly reads and sets this flag only through
        /// the public B2.
        /// </summary>
        internal bool Reported { get; set; }

        public bool B2
        {
            get => Reported;
            set => Reported = value;
        }

        public int Count { get; set; }

        public int B3
        {
            get => Count;
            set => Count = value;
        }

        /// <summary>
        /// Getters return a fresh copy, so changing the returned list leaves the stored one
        /// untouched; setters store the given list itself. Errors and B4 share listErrors, and
        /// StateChanges and B5 share listWebErrorStateChangeses.
        /// </summary>
        public List<WebErrorLog> Errors
        {
            get => listErrors?.ToList();
            set => listErrors = value;
        }
        public List<WebErrorLog> B4
        {
            get => listErrors?.ToList();
            set => listErrors = value;
        }

        public List<WebErrorStateChanges> StateChanges
        {
            get => listWebErrorStateChangeses?.ToList();
            set => listWebErrorStateChangeses = value;
        }

        public List<WebErrorStateChanges> B5
        {
            get => listWebErrorStateChangeses?.ToList();
            set => listWebErrorStateChangeses = value;
        }

        public short DepId { get; set; }

        public short B6
        {
            get => DepId;
            set => DepId = value;
        }

        public EnPriority B7
        {
            get => Priority;
            set => Priority = value;
        }
        /// <summary>
        /// Excluded from XML and JSON serialization; only Dispose and subclasses set it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; protected set; }

        private List<WebErrorLog> listErrors;
        private List<WebErrorStateChanges> listWebErrorStateChangeses;
    }
}
