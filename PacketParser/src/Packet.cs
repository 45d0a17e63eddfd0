/*
 * Packet is a JSON-serialized message unit that carries a type, an action code, content bytes,
 * string args, a part index and count for split messages, and reference and unique ids. The static
 * ParsePacket turns raw bytes into a Packet through GetPacket, routes it by PacketType to a
 * handler on WebContextHolder, then disposes it. GenerateDeliveryResponse builds a
 * DelevaryResponse packet that repeats the reference id, part and total of the packet it answers.
 * When such a packet arrives, ParsePacket routes it to context.Packet.DataReceived, which raises
 * OnResponse with those values if the action is 1. Most methods log errors through WebErrorLog and
 * swallow them, though cancellation is rethrown, and each one times its work with a PerfMonitor
 * that is disposed in finally.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Threading.Tasks;
using System.Xml.Serialization;
using SharedPerformanceEntites.Entities.Interfaces;
using PacketParser.EventArgs;

namespace PacketParser
{
    public class Packet : Serializable<Packet>, IDisposable, INpDisposable
    {
        /// <summary>
        /// Both the XML and JSON serializers skip this, so it stays local to this instance and a
        /// deserialized packet starts with null.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool? SendResult { get; set; } = null;
        /// <summary>
        /// Only the second constructor sets this, so the first constructor and the parameterless
        /// one leave it at 0.
        /// </summary>
        public int PartitionId { get; set; }
        /// <summary>
        /// Leaves every property at its initializer: TotalParts 1, DeliveryRequested true and a
        /// fresh unique id. XmlSerializer needs a public parameterless constructor like this one.
        /// </summary>
        public Packet()
        {

        }
        /// <summary>
        /// Static, so every packet shares them, and Initialize is the only method that assigns
        /// them.
        /// </summary>
        private static object _eLogSum, _eLog;

        /// <summary>
        /// Builds a single-part packet (Part 0, TotalParts 1) with a new reference id and takes the
        /// action code from args[0]. For example, args {"1", "user"} gives PacketActions 1. If args
        /// is null or empty, or args[0] is not a short, the exception is logged and swallowed, so
        /// the caller still gets a packet whose earlier assignments hold and whose PacketActions
        /// stays 0.
        /// </summary>
        public Packet(PacketType packetType, byte[] packetContents, string[] args)
        {
            // Disposed in finally, so the timing ends even when the body throws.
            var pm = new PerfMonitor();

            try
            {
                this.PacketType = packetType;
                this.PacketContents = packetContents;
                this.Args = args;
                this.Part = 0;
                // Set explicitly here, so the lazy generation in the getter never runs for packets
                // built this way.
                this.PacketReferenceId = Guid.NewGuid();
                this.TotalParts = 1;
                // The parse comes last, so a bad args value cannot stop the fields above from
                // being set.
                this.PacketActions = short.Parse(args[0]);
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
            }
            finally
            {
                pm.Dispose();
            }
        }

        /// <summary>
        /// Sets every field as given. It is used for later parts of a split message and for
        /// delivery responses, where the reference id must match the original. An empty
        /// reference or unique id is replaced by a new one when first read.
        /// </summary>
        public Packet(PacketType type, short action, byte[] content = null, string[] args = null, short partIndex = 0, short numOfParts = 1, Guid packetReferenceId = default, bool isSynced = false, int partitionId = 0, Guid uniqueId = default)
        {
            var pm = new PerfMonitor();

            try
            {
                this.PacketType = type;
                this.PacketContents = content;
                this.Args = args;
                this.Part = partIndex;
                // Passing the default leaves Guid.Empty here, and the getter then replaces it with
                // a new Guid on first read.
                this.PacketReferenceId = packetReferenceId;
                this.TotalParts = numOfParts;
                this.PacketActions = action;
                this.IsSynced = isSynced;
                this.PartitionId = partitionId;
                // A default uniqueId overwrites the field initializer's Guid with Empty, so the
                // getter generates a fresh id later, on first read.
                this.PacketUniqueId = uniqueId;
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
            }
            finally
            {
                pm.Dispose();
            }
        }

        /// <summary>
        /// The Response value 1 is the same number that GenerateDeliveryResponse passes as the
        /// action and that DataReceived tests for.
        /// </summary>
        private enum PacketAction
        {
            Unknown = 0,
            Response = 1
        }

        public PacketType PacketType { get; set; }


        /// <summary>
        /// Dispose sets this field to null directly, so PacketContents reads null after disposal.
        /// </summary>
        byte[] _packetContents;

        public byte[] PacketContents
        {
            get => _packetContents;
            set => _packetContents = value;
        }

        /// <summary>
        /// Index of this piece among TotalParts. A packet in one piece has Part 0 and TotalParts 1.
        /// </summary>
        public short Part { get; set; }

        /// <summary>
        /// a PacketReferenceId generated on clientside and should be send to server with response
        /// if this value is null on client side or index = 0 becomes generated
        /// instead of random id this key can set on server-side for each data
        /// </summary>
        public Guid PacketReferenceId
        {
            // An empty value is replaced on first read and then stored, so every later read
            // returns the same id.
            get
            {
                if (_packetReferenceId == Guid.Empty)
                {
                    _packetReferenceId = Guid.NewGuid();
                }
                return _packetReferenceId;
            }
            set => _packetReferenceId = value;
        }

        /// <summary>
        /// The field initializer already holds a fresh Guid, so Empty shows up here only after it
        /// is set explicitly, for example through the second constructor's default argument or from
        /// deserialized data.
        /// </summary>
        public Guid PacketUniqueId
        {
            get
            {
                if (packetUniqueId == Guid.Empty)
                {
                    packetUniqueId = Guid.NewGuid();
                }
                return packetUniqueId;
            }
            set => packetUniqueId = value;
        }

        /// <summary>
        /// The initializer covers packets made by the parameterless constructor or by
        /// deserialization that omits the value.
        /// </summary>
        public short TotalParts { get; set; } = 1;
        /// <summary>
        /// An action code, and DataReceived treats the value 1 as a response.
        /// </summary>
        public short PacketActions { get; set; }
        public bool IsSynced { get; set; }

        /// <summary>
        /// soft code args for request and response for example for login myArgs = {userName, Password}
        /// </summary>
        public string[] Args { get; set; }

        /// <summary>
        /// Logs any deserialization exception and returns null instead of throwing, so callers
        /// check for null rather than catching.
        /// </summary>
        public static Packet GetPacket(byte[] bytes)
        {
            var pm = new PerfMonitor();

            try
            {
                return Json.FromJson<Packet>(bytes, false);
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
                return null;
            }
            finally
            {
                pm.Dispose();
            }
        }

        private Guid _packetReferenceId = Guid.Empty;
        /// <summary>
        /// Initialized here so that new packets have a unique id even before it is read.
        /// </summary>
        private Guid packetUniqueId = Guid.NewGuid();
        private bool _deliveryRequested = true;

        /// <summary>
        /// Reports false for DelevaryResponse packets whatever was stored. A packet from
        /// GenerateDeliveryResponse keeps _deliveryRequested true but reads false here.
        /// </summary>
        public bool DeliveryRequested { get => PacketType != PacketType.DelevaryResponse && _deliveryRequested; set => _deliveryRequested = value; }

        /// <summary>
        /// Left out of serialization so the flag never travels with the packet. Only this class or
        /// subclasses can set it, which Dispose does.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        /// <summary>
        /// invoked by controller and web server to parse a byte[] to a packet class and invoke OnDataReceive of PacketType that has been set to packet 
        /// </summary>
        public static async Task<ReturnedSaveFuncInfoWithValue<Packet>> ParsePacket(WebContextHolder context, byte[] bytes, string ConnectionUniqueId, ConnectionData connection)
        {
            var ret = new ReturnedSaveFuncInfoWithValue<Packet>();

            try
            {
                if (bytes is null || bytes.Length == 0)
                {
                    return ret.AddError("bytes is empty!!");
                }

                var packet = GetPacket(bytes);

                if (packet is null)
                {
                    return ret.AddError("packet is null!!");
                }

                if (connection.cancellationToken.IsCancellationRequested)
                {
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                }

                // The inner overload disposes the packet after its handler returns. The packet
                // stored below then has null contents and Args, and only its ids, type, action and
                // part fields are still meaningful.
                await ParsePacket(context, packet, ConnectionUniqueId, connection);

                ret.value = packet;
            }
            catch (Exception x)
            {
                // The inner overload catches everything except OperationCanceledException, so what
                // lands here is mostly rethrown cancellation or a failure before dispatch, such as
                // a null connection. It goes into the result instead of propagating.
                ret.AddReturnedValue(x);
                WebErrorLog.ErrorLogInstance.StartLog(x);
            }

            return ret;
        }

        /// <summary>
        /// Routes by type to the matching handler. A null packet makes the switch value null, falls
        /// to default and is logged as unrecognized. lineN is a tag written into the error log to
        /// show which branch was running when an exception occurred.
        /// </summary>
        public static async Task ParsePacket(WebContextHolder context, Packet packet, string ConnectionUniqueId, ConnectionData connection)
        {
            int lineN = 0;

            var pm = new PerfMonitor();

            try
            {
                switch (packet?.PacketType)
                {
                    // Unlike the other handlers, the login handler also receives the context
                    // itself.
                    case PacketType.Login:
                        lineN = 1;
                        await context.LoginExtention.DataReceived(packet, context, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebReception:
                        lineN = 2;
                        await context.WebReception.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebPardakht:
                        lineN = 3;
                        await context.WebPardakht.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebOrder:
                        lineN = 4;
                        await context.WebOrder.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebProduct:
                        lineN = 5;
                        await context.WebProduct.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebPrdGroup:
                        lineN = 6;
                        await context.WebPrdGroup.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebError:
                        lineN = 7;
                        await context.WebErrorLogSum.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebFileInfo:
                        lineN = 8;
                        await context.WebFileInfo.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebCus:
                        lineN = 8;
                        await context.WebCus.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebCusGroup:
                        lineN = 9;
                        await context.WebCusGroup.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebCusTitle:
                        lineN = 10;
                        await context.WebCusTitle.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebCustomerAddress:
                        await context.WebCustomerAddress.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebHesabTree:
                        lineN = 11;
                        await context.WebHesabTree.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebDepot:
                        lineN = 12;
                        await context.WebDepot.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebGPS:
                        lineN = 13;
                        await context.WebGPS.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebApplicationSetting:
                        await context.WebApplicationSetting.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebPrdVahed:
                        lineN = 14;
                        await context.WebPrdVahed.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    // Sync goes to a static instance rather than to a member of the context.
                    case PacketType.WebSync:
                        lineN = 15;
                        await Sync.SyncInstance.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebDelivery:
                        lineN = 16;
                        await context.WebDelivery.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebNews:
                        lineN = 17;
                        await context.WebNews.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebHyperLink:
                        lineN = 18;
                        await context.WebHyperLink.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebUserAcc:
                        lineN = 19;
                        await context.WebUserAcc.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebTelegramMessage:
                        lineN = 20;
                        await context.WebTelegramMessage.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebContactUs:
                        lineN = 21;
                        await context.WebContactUs.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    // Delivery responses go to a Packet instance held by the context, whose
                    // DataReceived below raises OnResponse.
                    case PacketType.DelevaryResponse:
                        lineN = 22;
                        await context.Packet.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebExecuteQuery:
                        lineN = 23;
                        await context.WebExecuteQuery.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebTicket:
                        lineN = 24;
                        await context.WebTicket.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebTicketDet:
                        lineN = 25;
                        await context.WebTicketDet.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebTicketPart:
                        lineN = 26;
                        await context.WebTicketPart.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebDesc:
                        lineN = 27;
                        await context.WebDesc.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebVisit:
                        lineN = 28;
                        await context.WebVisit.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebAghsat:
                        lineN = 29;
                        await context.WebAghsatShakhsi.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebAghsatAshkhas:
                        await context.WebAghsatAshkhas.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebViewCheckM:
                        lineN = 30;
                        await context.WebViewCheckM.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebViewcheckSh:
                        lineN = 31;
                        await context.WebViewCheckSh.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebTafsilLevel:
                        lineN = 32;
                        await context.WebTafsilLevel.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebCallingLog:
                        lineN = 33;
                        await context.WebCallingLog.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebModem:
                        lineN = 34;
                        await context.WebModem.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    case PacketType.WebLastPrice:
                        lineN = 35;
                        await context.WebLastPrice.DataReceived(packet, ConnectionUniqueId, connection);
                        break;
                    default:
                        lineN = 36;
                        WebErrorLog.ErrorLogInstance.StartLog("UnRecognized Data Recived:" + packet);
                        break;
                }
                // Runs only after the awaited handler finishes, so a handler must use the contents
                // before it returns. If the handler throws, this line is skipped and the packet is
                // not disposed.
                packet?.Dispose();
            }
            catch (OperationCanceledException)
            {
                // Rethrown so that cancellation reaches the caller. Other exceptions are logged
                // with the branch tag and swallowed.
                throw;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"The Error Line IS : {lineN}");
            }
            finally
            {
                pm.Dispose();
            }
        }

        /// <summary>
        /// Builds a log record of this packet's metadata. PacketLengh comes from a full
        /// serialization through ToBytes, so it reflects the current contents, which are null after
        /// Dispose.
        /// </summary>
        public WebLogPacket GenerateLogPacket(int DepId, int HashId, WebContextHolder context, string ConnectionUniqueId)
        {
            return new WebLogPacket()
            {
                ConnectionUniqueId = ConnectionUniqueId,
                Date = DateTime.Now,
                DepId = DepId,
                HashId = HashId,
                PacketType = (short)PacketType,
                PacketAction = this.PacketActions,
                PacketRefrenced = this.PacketReferenceId.ToString(),
                Context = context,
                PacketLengh = ToBytes().Length,
            };
        }

        public Packet GenerateDeliveryResponse()
        {

            // Action 1, no content or args, and the same part, total and reference id as this
            // packet. A new unique id is generated on first read, and IsSynced and PartitionId are
            // left at their defaults. For example, part 2 of 5 with reference R gives a response
            // carrying 2, 5 and R, and these reach OnResponse when the response is received.
            return new Packet(PacketType.DelevaryResponse, 1, null, null, this.Part, this.TotalParts, this.PacketReferenceId);
        }

        /// <summary>
        /// Parses the bytes and dispatches only Login packets. Any other type is parsed and
        /// disposed without being logged. There is no cancellation check, and every exception,
        /// including a cancellation, is logged and swallowed.
        /// </summary>
        public static async Task ParseLoginPacket(WebContextHolder context, byte[] bytes, string ConnectionUniqueId, ConnectionData connection)
        {
            var pm = new PerfMonitor();

            try
            {
                if (bytes is null || bytes.Length == 0)
                {
                    return;
                }
                var packet = GetPacket(bytes);
                if (packet == null)
                {
                    return;
                }
                if (packet.PacketType == PacketType.Login)
                {
                    await context.LoginExtention.DataReceived(packet, context, ConnectionUniqueId, connection);
                }
                packet.Dispose();
                // This only clears the local parameter, so the caller's array reference is
                // unchanged.
                bytes = null;
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
                return;
            }
            finally
            {
                pm.Dispose();
            }
        }

        /// <summary>
        /// serialize a packet to json and deserialize to bytes[]
        /// </summary>
        public byte[] ToBytes(ENCompressedMode CompressMode = ENCompressedMode.Deflate)
        {
            try
            {
                return Json.ToBytesJson(this);
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
                throw;
            }
        }



        /// <summary>
        /// Writes the shared static fields, so the last call's values apply to all packets.
        /// </summary>
        public static void Initialize(object errorLogSum, object errorLog)
        {
            var pm = new PerfMonitor();

            try
            {
                _eLog = errorLog;
                _eLogSum = errorLogSum;
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
            }
            finally
            {
                pm.Dispose();
            }
        }

        /// <summary>
        /// Builds a one-line description from the current time, the serialized size, the type and
        /// at most the first 300 characters of the JSON text. For example, a 1,200-character JSON
        /// is cut to 300. The packet is serialized twice, once as text and once through ToBytes for
        /// the size.
        /// </summary>
        public string PacketTextForDisplay()
        {
            var t = ToString(Newtonsoft.Json.Formatting.None);
            if (t.Length > 300)
            {
                t = t.Substring(0, 300);
            }
            return $"{DateTime.Now}>sent Size:{ToBytes().Length} type:{this.PacketType.ToString()} PacketContent:" + t;
        }
        /// <summary>
        /// Safe to call more than once because of the IsDisposed check. It drops the event
        /// subscribers, contents and Args, but the type, ids and part fields stay readable.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // Set before the clearing steps, so a second call returns at once even if clearing
                // failed.
                IsDisposed = true;

                if (OnResponse != null)
                {
                    OnResponse = null;
                }

                _packetContents = null;
                Args = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Raised by DataReceived through Utilities.RaiseEvent, which is passed the connection's
        /// cancellation token.
        /// </summary>
        public event Func<object, BaseEventArgs, Task> OnResponse;

        /// <summary>
        /// The disposed check runs outside the try, so the ObjectDisposedException goes to the
        /// caller without being logged.
        /// </summary>
        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData connection)
        {
            if (this.IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            var pm = new PerfMonitor("DataReceived_" + (pack?.PacketType.ToString() ?? "Null"));

            try
            {
                // Returns without raising anything when connection is null, or when the token
                // compares equal to null.
                if (connection?.cancellationToken == null)
                {
                    return;
                }

                // Only action 1 raises the event. A null pack throws at this point and the
                // exception is logged, because the performance label above already handles null.
                if (pack.PacketActions == 1)
                {
                    await Utilities.RaiseEvent(this.OnResponse, this, new BaseEventArgs()
                    {
                        PacketReferenceId = pack.PacketReferenceId,
                        Part = pack.Part,
                        TotalParts = pack.TotalParts,
                        ConnectionUniqueId = ConnectionUniqueId
                    }, connection.cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
                // Rethrown so that cancellation during the event reaches the caller and is not
                // logged as an error.
                throw;
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
            }
            finally
            {
                pm.Dispose();
            }
        }

        /// <summary>
        /// Joins the reference id and the part number with no separator. Guid.ToString gives 36
        /// characters, so everything after the 36th character is the part number, and part 3 gives
        /// the id followed by "3". Reading PacketReferenceId here may generate the id if it is
        /// still empty.
        /// </summary>
        public string UniqueKey()
        {
            return PacketReferenceId.ToString() + Part.ToString();
        }

    }
}
