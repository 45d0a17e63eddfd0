/*
 * WebReception holds a receipt document, and its payments are split into cash, bank transfer,
 * check and ledger-transfer lists; most fields also have a short alias, such as A1, B1 or C1, that
 * reads and writes the same storage. The static Generate methods turn collections or single values
 * into Packets tagged with PacketType.Reception and a ReceptionActions code. On the receiving
 * side, DataReceived switches on that code and raises one of four events. CheckValidation collects
 * errors about the date, the counterparty account and the total, and fills in an empty Guid.
 * Dispose marks the instance disposed and clears its handlers, and after that DataReceived throws.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// برگه دریافت
    /// </summary>
    [Serializable]
    public class WebReception : Serializable<WebReception> , IReception, IHasGuid, IReceiver, INpDisposable
    {
        private const int ChunckSizeKB = 100;
      

        /// <summary>
        /// Raised by DataReceived for SaveRequest packets; the handler gets the raw packet, the
        /// connection id and the connection wrapped in ConnectionEventArgs, and must read the
        /// packet contents itself.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebReception>, Task> OnSaveRequest;

        /// <summary>
        /// Raised by DataReceived for SaveResponse packets; the arguments are built from the packet
        /// and connection, and handlers are awaited with the connection's cancellation token.
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// Raised by DataReceived for ReadRequest packets, with the ReadOperationEventArgs parsed
        /// from the packet's second argument and given the connection id and connection.
        /// </summary>
        public event Func<object, ReadOperationEventArgs, Task> OnReadRequest;

        /// <summary>
        /// Raised by DataReceived for ReadResponse packets with the unparsed packet.
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebReception>, Task> OnReadResponse;

        /// <summary>
        /// شماره برگه دریافتها
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// شماره برگه دریافتها
        /// </summary>
        public int I { get => Id; set => Id = value; }

        /// <summary>
        /// فراخوانی شده؟
        /// </summary>
        public bool IsChecked { get; set; }

        /// <summary>
        /// شماره سند حسابداری برگه دریافت
        /// </summary>
        public int Id2 { get; set; }

        /// <summary>
        /// شماره سند حسابداری برگه دریافت
        /// </summary>
        public int A1 { get => Id2; set => Id2 = value; }

        /// <summary>
        /// شماره حساب معین
        /// </summary>
        public int MoeinId { get; set; }
        /// <summary>
        /// شماره حساب معین
        /// </summary>
        public int A2 { get => MoeinId; set => MoeinId = value; }
        /// <summary>
        /// شماره حساب تفضیلی
        /// </summary>
        public int TafsilId { get; set; }

        /// <summary>
        /// شماره حساب تفضیلی
        /// </summary>
        public int A3 { get => TafsilId; set => TafsilId = value; }

        /// <summary>
        /// نام طرف حساب
        /// </summary>
        public string FullName { get; }

        /// <summary>
        /// نام طرف حساب
        /// </summary>
        public string Z3 { get => FullName; }

        /// <summary>
        /// شماره حساب تفضیلی اعتباری در صورت عدم وجود حساب در سمت بدهکاری
        /// </summary>
        public Guid TafsilGuid { get; set; }

        /// <summary>
        /// شماره حساب تفضیلی اعتباری در صورت عدم وجود حساب در سمت بدهکاری
        /// </summary>
        public Guid A4 { get => TafsilGuid; set => TafsilGuid = value; }

        /// <summary>
        /// وضعیت سند
        /// </summary>
        public short SanadSt { get; set; }

        /// <summary>
        /// وضعیت سند
        /// </summary>
        public short A5 { get => SanadSt; set => SanadSt = value; }

        /// <summary>
        /// شماره سند حسابداری برگه دریافت
        /// </summary>
        public int SanadNo { get; set; }

        /// <summary>
        /// شماره سند حسابداری برگه دریافت
        /// </summary>
        public int A6 { get => SanadNo; set => SanadNo = value; }

        /// <summary>
        /// A null list gives 0 and null entries count as 0; for prices 100, null and 50 the result
        /// is 150. Each read sums a fresh copy returned by ListNaghd.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] [Newtonsoft.Json.JsonIgnore] public virtual decimal SumNaghd =>  ListNaghd?.Sum(p => p?.Price ?? 0) ?? 0;

        [System.Xml.Serialization.XmlIgnore] [Newtonsoft.Json.JsonIgnore] public virtual decimal SumBank => ListBank?.Sum(p => p?.Price ?? 0) ?? 0;

        [System.Xml.Serialization.XmlIgnore] [Newtonsoft.Json.JsonIgnore] public virtual decimal SumCheck => ListCheck?.Sum(p => p?.Price ?? 0) ?? 0;

        /// <summary>
        /// Each row adds Credit minus Debit, so a row with Credit 500 and Debit 200 adds 300, while
        /// a row with Debit larger than Credit lowers the total; a null row gives null, which the
        /// ?? turns into 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] [Newtonsoft.Json.JsonIgnore] public virtual decimal SumEnteghal => ListEnteghal?.Sum(p => p?.Credit - p?.Debit ?? 0) ?? 0;

        /// <summary>
        /// مانده حساب طرف پس از صدور برگه دریافت
        /// </summary>
        public decimal AfterAccount { get; set; }

        /// <summary>
        /// مانده حساب طرف پس از صدور برگه دریافت
        /// </summary>
        public decimal D3 { get => AfterAccount; set => AfterAccount = value; }

        /// <summary>
        /// مانده حساب طرف قبل از صدور برگه دریافت
        /// </summary>
        public decimal BeforeAccount { get; set; }

        /// <summary>
        /// مانده حساب طرف قبل از صدور برگه دریافت
        /// </summary>
        public decimal D4 { get => BeforeAccount; set => BeforeAccount = value; }

        /// <summary>
        /// حذف شده؟
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// شماره کاربر ثبت کننده
        /// </summary>
        public virtual short IdUser { get; set; }

        /// <summary>
        /// شماره کاربر ثبت کننده
        /// </summary>
        public short A7 { get => IdUser; set => IdUser = value; }

        /// <summary>
        /// شرح برگه دریافت
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// شرح برگه دریافت
        /// </summary>
        public string A8 { get => Description; set => Description = value; }

        /// <summary>
        /// شماره سریال برگه دریافت
        /// </summary>
        public Guid A9 { get => Guid; set => Guid = value; }

        /// <summary>
        /// تاریخ آخرین تغییرات
        /// </summary>
        public DateTime Modified { get; set; }

        /// <summary>
        /// CheckValidation accepts this date only from 2010-01-01 through 2099-01-01, so the unset
        /// default of DateTime fails validation.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// تاریخ  برگه دریافت
        /// </summary>
        public DateTime B1 { get => Date; set => Date = value; }

        /// <summary>
        /// Computed on every read by converting Date with MiladiToCalture; it is left out of JSON,
        /// so it is never sent or restored.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DateSh => Date.MiladiToCalture();

        /// <summary>
        /// Adds the four payment totals; for cash 100, bank 50, checks 0 and transfers -30 the
        /// result is 120. CheckValidation rejects any result of zero or below.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual decimal Sum => this.SumCheck + this.SumEnteghal + this.SumBank + this.SumNaghd;

        /// <summary>
        /// نوع منبع
        /// </summary>
        public ENSource Source { get; set; }

        /// <summary>
        /// نوع منبع
        /// </summary>
        public ENSource B3 { get => Source; set => Source = value; }

        /// <summary>
        /// شماره لایسنس برنامه
        /// </summary>
        public string LkSerial { get; set; }

        /// <summary>
        /// شماره لایسنس برنامه
        /// </summary>
        public string B4 { get => LkSerial; set => LkSerial = value; }

        /// <summary>
        /// HDD Serial
        /// </summary>
        public string HddSerial { get; set; }

        /// <summary>
        /// HDD Serial
        /// </summary>
        public string B5 { get => HddSerial; set => HddSerial = value; }

        /// <summary>
        /// CPU Serial
        /// </summary>
        public string CpuSerial { get; set; }

        /// <summary>
        /// CPU Serial
        /// </summary>
        public string B6 { get => CpuSerial; set => CpuSerial = value; }

        /// <summary>
        /// تاریخ ثبت در سیستم
        /// </summary>
        public DateTime DateSabt { get; set; }

        /// <summary>
        /// تاریخ ثبت در سیستم
        /// </summary>
        public DateTime B7 { get => DateSabt; set => DateSabt = value; }

        /// <summary>
        /// (IME) شماره موبایل Android
        /// </summary>
        public string AndroidIme { get; set; }

        /// <summary>
        /// (IME) شماره موبایل Android
        /// </summary>
        public string B8 { get => AndroidIme; set => AndroidIme = value; }

        /// <summary>
        /// آدرس آی پی
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// شماره برگه دریافت در تجهیزات دیگر
        /// </summary>
        public int ReferencedId { get; set; }

        /// <summary>
        /// شماره برگه دریافت در تجهیزات دیگر
        /// </summary>
        public int B9 { get => ReferencedId; set => ReferencedId = value; }
      

        /// <summary>
        /// Alias of ListCheck over the same listCheck field; the getter returns a new copy, so
        /// adding to the returned list does not change the reception, and a whole list must be
        /// assigned instead.
        /// </summary>
        public List<WebReceptionCheck> C1
        {
            get
            {
                return listCheck?.ToList();
            }
            set
            {
                listCheck = value;
            }
        }
        /// <summary>
        /// Shared backing store for C1 and ListCheck; it stays null until assigned, and both
        /// getters then return null.
        /// </summary>
        private List<WebReceptionCheck> listCheck=null;

        public List<WebReceptionCheck> ListCheck
        {
            get
            {
                return listCheck?.ToList();
            }
            set
            {
                listCheck = value;
            }
        }
        /// <summary>
        /// Shared backing store for ListNaghd and C2, null until a list is assigned.
        /// </summary>
        private List<WebReceptionNaghd> listNaghd = null;

        /// <summary>
        /// The getter returns a copy, so SumNaghd and callers can enumerate it without affecting
        /// the stored list; changes must be made by assigning a list.
        /// </summary>
        public List<WebReceptionNaghd> ListNaghd
        {
            get
            {
                return listNaghd?.ToList();
            }
            set
            {
                listNaghd = value;
            }
        }

        /// <summary>
        /// Alias of ListNaghd; it reads and writes the same listNaghd field, so both names always
        /// agree.
        /// </summary>
        public List<WebReceptionNaghd> C2
        {
            get
            {
                return listNaghd?.ToList();
            }
            set
            {
                listNaghd = value;
            }
        }

        /// <summary>
        /// Shared backing store for ListBank and C3, null until a list is assigned.
        /// </summary>
        private List<WebReceptionHavale> listBank = null;

        /// <summary>
        /// Returns a copy of the stored list, or null; assigning replaces the list that SumBank
        /// totals.
        /// </summary>
        public List<WebReceptionHavale> ListBank
        {
            get
            {
                return listBank?.ToList();
            }
            set
            {
                listBank = value;
            }
        }
        /// <summary>
        /// Alias of ListBank over the same field, with the same copy-on-read behaviour.
        /// </summary>
        public List<WebReceptionHavale> C3
        {
            get
            {
                return listBank?.ToList();
            }
            set
            {
                listBank = value;
            }
        }
        /// <summary>
        /// Unlike the other three payment lists, this auto-property hands out the stored list
        /// itself, so changes made through the returned reference show up in SumEnteghal.
        /// </summary>
        public List<WebSanad_Det> ListEnteghal { get; set; }

        /// <summary>
        /// Hidden from JSON under this name, yet the Rd alias below has no ignore attribute, so
        /// JSON output carries this value under the key Rd.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string ReceptionData { get; set; }

        public string Rd { get => ReceptionData; set => ReceptionData = value; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime DeliveryDate { get; set; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime C5 { get => DeliveryDate; set => DeliveryDate = value; }

        /// <summary>
        /// کد برگه دریافت در سامانه غرفه های خودکار
        /// </summary>
        public int DeliveryId { get; set; }

        /// <summary>
        /// کد برگه دریافت در سامانه غرفه های خودکار
        /// </summary>
        public int C6 { get => DeliveryId; set => DeliveryId = value; }

        /// <summary>
        /// Nullable, so it has three states, and null can be told apart from false; C7 reads and
        /// writes the same value.
        /// </summary>
        public bool? DeliveryStatus { get; set; }

        public bool? C7 { get => DeliveryStatus; set => DeliveryStatus = value; }

        public string DeliveryMessage { get; set; }

        public string C8 { get => DeliveryMessage; set => DeliveryMessage = value; }

        public string DeliveryShortMessage { get; set; }

        public string C9 { get => DeliveryShortMessage; set => DeliveryShortMessage = value; }

        /// <summary>
        /// برگه دریافت موقت
        /// </summary>
        public bool IsTemp { get; set; }

        /// <summary>
        /// برگه دریافت موقت
        /// </summary>
        public bool D1 { get => IsTemp; set => IsTemp = value; }

        /// <summary>
        /// نوع وابستگی
        /// </summary>
        public DependencyType DependencyType { get; set; }

        /// <summary>
        /// نوع وابستگی
        /// </summary>
        public DependencyType D2 { get => DependencyType; set => DependencyType = value; }
       

        /// <summary>
        /// Starts at the enum's zero value; the DefaultValue attribute on the D5 alias only tells
        /// serializers which value counts as default and does not initialize this property.
        /// </summary>
        public PaymentMethod PaymentMethod { get; set; }


        /// <summary>
        /// PaymentMethod
        /// </summary>
        [DefaultValue(PaymentMethod.Current)]
        public PaymentMethod D5 { get => PaymentMethod; set => PaymentMethod = value; }

        /// <summary>
        /// Excluded from both XML and JSON, so it never travels in packets or in ToBytes output.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public WebCus CusInfo { get; set; }
        public Guid MoeinGuid { get ; set ; }
        public Guid UserGuid { get ; set ; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Excluded from serialization and set only by Dispose in the shown code; DataReceived
        /// checks it before doing any work.
        /// </summary>
        [XmlIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public virtual bool IsDisposed { get;protected set; } = false;

        /// <summary>
        /// A null or empty sequence throws NullReferenceException, which is logged and rethrown
        /// like any other failure. Otherwise GeneratePackets builds the list with the SaveRequest
        /// action code. Count() enumerates the sequence, so a lazily produced sequence is
        /// enumerated twice.
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebReception> items)
        {
            // The monitor is created before the try and disposed in finally, so its timing also
            // covers calls that throw.
            PerfMonitor monitor = new PerfMonitor("GenerateSaveRequest");
            try
            {
                if (items == null || items?.Count() == 0)
                    throw new NullReferenceException();
                return items?.GeneratePackets(PacketType.Reception, (short)ReceptionActions.SaveRequest);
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
        /// Works like GenerateSaveRequest but for SaveResponse items: it throws on null or empty
        /// input, logs and rethrows failures, and tags the packets with the SaveResponse code.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> lst)
        {
            PerfMonitor monitor = new PerfMonitor("GenerateSaveResponse");
            try
            {
                if (lst == null || lst?.Count() == 0)
                    throw new NullReferenceException();
                return lst?.GeneratePackets( PacketType.Reception, (short)ReceptionActions.SaveResponse);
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
        /// Wraps one result in a SaveResponse, with HostID stored as ReferencedId, and passes it to
        /// the list overload. An exception from that call has already been logged there and is
        /// logged again here before it is rethrown.
        /// </summary>
        public static List<Packet> GenerateSaveResponse(int HostID, Guid guid, DateTime Date, string Shortmessage, string message, bool SaveResultStatus)
        {
            PerfMonitor monitor = new PerfMonitor("GenerateSaveResponse");
            try
            {
                SaveResponse saveResponse = new SaveResponse() { ReferencedId = HostID, Guid = guid, Date = Date, Shortmessage = Shortmessage, Message = message, SaveResultStatus = SaveResultStatus };
                return GenerateSaveResponse(new SaveResponse[] { saveResponse });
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
        /// Builds one packet with null content and two string arguments: index 0 holds the
        /// ReadRequest code and index 1 the serialized ReadOperationEventArgs with ChangeReadST,
        /// Top and status. DataReceived reads index 1 back with Json.FromJson, so this order and
        /// format must stay in step with it.
        /// </summary>
        public static Packet GenerateReadRequest(string[] Args, string ConnectionUniqueId,
            ReadStatus status,  bool ChangeReadST, short Top,
             ENSource Source, short DepId,int UId, long LKSerial)
        {
            PerfMonitor monitor = new PerfMonitor("GenerateReadRequest");
            try
            {
                return new Packet(PacketType.Reception, (short)ReceptionActions.ReadRequest,
                    content: null, args: new List<string>()
                    {
                        ((short)ReceptionActions.ReadRequest).ToString(),
                        new ReadOperationEventArgs()
                        {
                            ChangeReadST = ChangeReadST,
                            Top = Top,
                            Status = status
                        }.ToString()
                    }.ToArray());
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
        /// The first null or empty check sits outside the try, so that exception reaches the caller
        /// without being logged. Inside the try, any failure, including one from GeneratePackets,
        /// is logged and turned into a null return instead of an exception, so callers must handle
        /// null.
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebReception> items)
        {
            if (items == null || items?.Count() <= 0)
                throw new NullReferenceException();
            PerfMonitor monitor = new PerfMonitor("GenerateReadResponse");
            try
            {
                if (items == null || items?.Count() == 0)
                    throw new NullReferenceException();
                return items?.GeneratePackets(PacketType.Reception, (short)ReceptionActions.ReadResponse);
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
        /// Unlike the other generators, this one has no timing or logging; null or empty input
        /// throws straight to the caller, and the packets carry the Reset code.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebReception> receptions)
        {
            if (receptions == null || receptions?.Count() == 0)
                throw new NullReferenceException();
            return receptions.GeneratePackets( PacketType.Reception, (short)ReceptionActions.Reset);
        }
        /// <summary>
        /// Runs every check and records each failure, rather than stopping at the first one; an
        /// instance with a default Date, no counterparty and no payments returns three errors.
        /// Exceptions are recorded in the result instead of being thrown.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            PerfMonitor monitor = new PerfMonitor(nameof(CheckValidation));
            ReturnedSaveFuncInfo returnedSaveFunc = new ReturnedSaveFuncInfo();
            try
            {
                // Both bounds are inclusive, so 2010-01-01 and 2099-01-01 pass, while 2009-12-31
                // fails.
                if (this.Date < new DateTime(2010,1,1) || this.Date > new DateTime(2099, 1, 1))
                {
                    returnedSaveFunc.AddReturnedValue(ReturnedState.Error, "تاریخ وارد شده جهت برگه دریافت معتبر نمی باشد");
                }
                // Either identifier is enough: TafsilId 0 with a non-empty TafsilGuid passes, but
                // TafsilId 0 with Guid.Empty fails.
                if (this.TafsilId <= 0 && this.TafsilGuid == Guid.Empty)
                {
                    returnedSaveFunc.AddReturnedValue(ReturnedState.Error, "ردیف طرف حساب انتخاب شده جهت صدور برگه دریافت معتبر نمی باشد");
                }
                // Because SumEnteghal can be negative, a positive cash amount that a larger
                // transfer debit cancels out still fails here.
                if (this.Sum <= 0)
                {
                    returnedSaveFunc.AddReturnedValue(ReturnedState.Error, "برگه دریافت با مبلغ صفر یا منفی قابل ثبت نمیباشد.");
                }
                // This runs even when earlier checks failed, so validating an instance gives it an
                // identity as a side effect.
                if (Guid == null || Guid == Guid.Empty)
                {
                    Guid = Guid.NewGuid();
                }
            }
            catch (Exception ex)
            {
                returnedSaveFunc.AddReturnedValue(ex);
            }
            finally { monitor.Dispose(); }
            return returnedSaveFunc;
        }

        /// <summary>
        /// Throws ObjectDisposedException once Dispose has run. Otherwise it casts the packet's
        /// action code to ReceptionActions and awaits the matching event through
        /// Utilities.RaiseEvent with the connection's cancellation token. Unknown codes, Reset and
        /// the SaveResult codes do nothing.
        /// </summary>
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
           
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            PerfMonitor monitor = new PerfMonitor(nameof(DataReceived));
            try
            {
                switch ((ReceptionActions)pack.PacketActions)
                {
                    default: { break; }
                    case ReceptionActions.ReadResponse: {
                            var args = new ConnectionEventArgs<WebReception>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnReadResponse, this, args, connection.cancellationToken);
                        } break;
                    case ReceptionActions.ReadRequest: {
                            // Needs at least two packet arguments, with JSON at index 1, which is
                            // the layout GenerateReadRequest produces; the connection details are
                            // filled in here because they are not part of that JSON.
                            var args = Json.FromJson<ReadOperationEventArgs>(pack.Args[1]);
                            args.ConnectionUniqueId = connectionUniqueId;
                            args.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, args, connection.cancellationToken);
                        } break;
                    case ReceptionActions.SaveRequest: {
                            List<WebReception> items = Json.FromJson<List<WebReception>>(pack.PacketContents);
                            // Handlers receive the packet rather than a parsed list, so each
                            // handler deserializes the content itself.
                            await Utilities.RaiseEvent(OnSaveRequest, this, new ConnectionEventArgs<WebReception>(pack, connectionUniqueId, connection), connection.cancellationToken);
                        } break;
                    case ReceptionActions.SaveResponse:
                        {
                            SaveResponseEventArgs args = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, args, connection.cancellationToken);
                        }
                        break;
                    case ReceptionActions.SaveResultRequest:
                    case ReceptionActions.SaveResultResponse:
                    case ReceptionActions.Reset:
                        break;
                }
            }
            catch (OperationCanceledException) {
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }




        /// <summary>
        /// Starts as Guid.Empty, unlike WebReceptionCheck, whose Guid starts as a new value;
        /// CheckValidation assigns a new Guid when this one is still empty, and A9 reads and writes
        /// it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.Empty;

        /// <summary>
        /// Serializes the whole instance to JSON bytes, so JsonIgnore members such as CusInfo, the
        /// sums and DateSh are left out, but ReceptionData still goes through its Rd alias.
        /// Failures are logged and rethrown.
        /// </summary>
        public byte[] ToBytes()
        {
            PerfMonitor monitor = new PerfMonitor(nameof(ToBytes));
            try
            {
                return Json.ToBytesJson(this);
            }
            catch(Exception ex)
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
        /// Can be called more than once: the flag is set first, so later calls return at once.
        /// Clearing the four events drops references to their handlers, while the payment lists are
        /// kept. Errors are logged, not thrown.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
        
                if (OnReadRequest != null)
                    OnReadRequest = null;
                
                if (OnReadResponse != null)
                    OnReadResponse = null;
                
                if (OnSaveRequest != null)
                    OnSaveRequest = null;

                if (OnSaveResponse != null)
                    OnSaveResponse = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
