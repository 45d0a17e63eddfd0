/*
 * Holds one payment document made of bank, cheque (CheckSh), cash (Naghd), CheckM and transfer
 * (Enteghal) rows, totals those rows, validates the document and converts payment collections to
 * and from network packets. The static Generate methods build outgoing packets, either through
 * GeneratePackets or through the Packet constructor, each tagged with PacketType.WebPardakht and a
 * PardakhtActions code. DataReceived does the reverse: it switches on that code and raises the
 * matching event with the received packet and connection. Sum adds the five per-kind totals, and
 * CheckValidation uses it to reject zero or negative payments. Dispose sets IsDisposed, clears the
 * event subscribers and drops the bank and cheque lists, after which DataReceived refuses packets.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    /// <summary>
    /// آیتم های پرداخت از قبیل چک و یا نقدی و بانکی
    /// </summary>
    [Serializable]
    public partial class WebPardakht : Serializable<WebPardakht>, IPardakht, IHasGuid, IReceiver, INpDisposable, IDisposable
    {
        private const int ChunckSizeKB = 100;
        /// <summary>
        /// Backing stores for Bank, CheckSh and Naghd. Each public property and its short-named
        /// alias (x1, x3, x4) reads and writes the same field, so setting either one replaces the
        /// list seen by both.
        /// </summary>
        private List<WebPardakhtBank> bank;
        private List<WebPardakhtCheckSh> checkSh;
        private List<WebPardakhtNaghd> naghd;

        /// <summary>
        /// این متد بصورت رویداد در هنگام درخواست ذخیره شدن یک پرداخت مورد استفاده قرار میگیرد
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebPardakht>, Task> OnSaveRequest;

        /// <summary>
        /// این متد بصورت رویداد در هنگام پاسخ به درخواست ذخیره شدن یک پرداخت مورد استفاده قرار میگیرد
        /// </summary>
        public event Func<object, SaveResponseEventArgs, Task> OnSaveResponse;

        /// <summary>
        /// این متد بصورت رویداد در هنگام درخواست به خواندن پرداخت ها مورد استفاده قرار میگیرد
        /// </summary>
        public event Func<object, ReadOperationEventArgs, Task> OnReadRequest;

        /// <summary>
        /// این متد بصورت رویداد در هنگام دریافت پاسخ درخواست به خواندن پرداخت ها مورد استفاده قرار میگیرد
        /// </summary>
        public event Func<object, ConnectionEventArgs<WebPardakht>, Task> OnReadResponse;

        /// <summary>
        /// لیست آیتم های بانک که در این پرداخت وجود دارد
        /// </summary>
        public List<WebPardakhtBank> Bank
        {
            // The getter returns a fresh copy on every read through ToList, so adding to or
            // removing from the returned list does not change the stored rows; assign a whole list
            // to change them. The row objects themselves are shared, not copied. A null store
            // yields null rather than an empty list.
            get => bank?.ToList(); set => bank = value;
        }

        public List<WebPardakhtBank> x1 { get => bank?.ToList(); set => bank = value; }

        /// <summary>
        /// لیست آیتم های ارز که در این پرداخت وجود دارد
        /// </summary>
        public List<WebPardakhtCheckM> CheckM { get; set; }

        /// <summary>
        /// لیست آیتم های چک که در این پرداخت وجود دارد
        /// </summary>
        public List<WebPardakhtCheckSh> CheckSh
        {
            get => checkSh?.ToList(); set => checkSh = value;
        }
        public List<WebPardakhtCheckSh> x3 { get => checkSh?.ToList(); set => checkSh = value; }

        /// <summary>
        /// لیست آیتم های نقدی که در این پرداخت وجود دارد
        /// </summary>
        public List<WebPardakhtNaghd> Naghd
        {
            get => naghd?.ToList(); set => naghd = value;
        }

        public List<WebPardakhtNaghd> x4 { get => naghd?.ToList(); set => naghd = value; }


        /// <summary>
        /// سند انتقالی که به این پرداخت وجوددارد
        /// </summary>
        public List<WebSanad_Det> Enteghal { get; set; }

        public int Id { get; set; }

        /// <summary>
        /// مانده قسمت های انتقالی و چکی و نقدی و بانکی موجود در این سند
        /// </summary>
        [JsonIgnore]
        public virtual decimal Sum => SumCheckSh + SumBank + SumNaghd + SumCheckM + SumEnteghal;

        /// <summary>
        /// جمع مبالغ چکها
        /// </summary>
        [JsonIgnore]
        public virtual decimal SumCheckSh
        {
            // Adds the Price of every cheque row; a null or empty list gives 0. Any exception is
            // logged and rethrown, so callers such as Sum still see it. Example: prices 1,000 and
            // 250 give 1,250.
            get
            {
                using (var monitor = new PerfMonitor("SumCheckSh"))
                {
                    try
                    {
                        decimal sum = 0;

                        if (CheckSh != null && CheckSh.Count > 0)
                        {
                            foreach (var x in CheckSh)
                            {
                                sum += x.Price;
                            }
                        }

                        return sum;
                    }
                    catch (Exception ex)
                    {

                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        throw;
                    }
                }

            }
        }

        /// <summary>
        /// جمع مبالغ بانکها
        /// </summary>
        [JsonIgnore]
        public virtual decimal SumBank
        {
            // Same pattern as SumCheckSh over the bank rows: null or empty gives 0, and errors are
            // logged and rethrown.
            get
            {
                using (var monitor = new PerfMonitor("SumBank"))
                {
                    try
                    {
                        decimal sum = 0;

                        // Each reference to Bank makes a new copy through its getter, so the null
                        // check, the Count and the loop each work on separate copies of the same
                        // rows.
                        if (Bank != null && Bank.Count > 0)
                        {
                            foreach (var x in Bank)
                            {
                                sum += x.Price;
                            }
                        }

                        return sum;
                    }
                    catch (Exception ex)
                    {

                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        throw;
                    }
                }

            }
        }
        /// <summary>
        /// جمع مبالغ نقدها
        /// </summary>
        [JsonIgnore]
        public virtual decimal SumNaghd
        {
            // Adds the Price of every cash row; a null or empty list gives 0, and errors are
            // logged and rethrown.
            get
            {
                using (var monitor = new PerfMonitor("SumNaghd"))
                {
                    try
                    {
                        decimal sum = 0;

                        if (Naghd != null && Naghd.Count > 0)
                        {
                            foreach (var x in Naghd)
                            {
                                sum += x.Price;
                            }
                        }

                        return sum;
                    }
                    catch (Exception ex)
                    {

                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// جمع مبالغ چکها
        /// </summary>
        [JsonIgnore]
        public virtual decimal SumCheckM
        {
            // Adds the Price of every CheckM row. CheckM is a plain auto-property, so unlike Bank
            // it returns the stored list itself rather than a copy.
            get
            {
                using (var monitor = new PerfMonitor("SumCheckM"))
                {
                    try
                    {
                        decimal sum = 0;

                        if (CheckM != null && CheckM.Count > 0)
                        {
                            foreach (var x in CheckM)
                            {
                                sum += x.Price;
                            }
                        }

                        return sum;
                    }
                    catch (Exception ex)
                    {

                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// جمع مبالغ انتقالها
        /// </summary>
        [JsonIgnore]
        public virtual decimal SumEnteghal
        {
            // Transfer rows count with a sign: a row with a positive Credit adds its Credit, and
            // any other row subtracts its Debit. Example: rows (Credit 500, Debit 0) and (Credit
            // 0, Debit 200) give 500 − 200 = 300, which Sum then adds to the other totals.
            get
            {
                using (var monitor = new PerfMonitor("SumEnteghal"))
                {
                    try
                    {
                        decimal sum = 0;

                        if (Enteghal != null && Enteghal.Count > 0)
                        {
                            foreach (var x in Enteghal)
                            {
                                // A row that has both Credit and Debit set counts only its Credit,
                                // and its Debit is ignored. A row with zero Credit and zero Debit
                                // adds nothing.
                                if (x.Credit > 0)
                                {
                                    sum += x.Credit;
                                }
                                else
                                {
                                    sum -= x.Debit;
                                }
                            }
                        }

                        return sum;
                    }
                    catch (Exception ex)
                    {

                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Display form of Date through Calendar.MiladiToCalture. It is recomputed on every read
        /// and left out of JSON, so only Date itself travels.
        /// </summary>
        [JsonIgnore]
        public string DateSh => Calendar.MiladiToCalture(Date);

        public bool IsRead { get; set; }

        /// <summary>
        /// The short-named properties A1 to A9, B1 to B9 and C1 to C9 have no storage of their own;
        /// each reads and writes its full-named partner, so changing either name changes the same
        /// value.
        /// </summary>
        public bool A1 { get => IsRead; set => IsRead = value; }



        public int Id2 { get; set; }

        public int A2 { get => Id2; set => Id2 = value; }

        public int MoeinId { get; set; }

        public int A3 { get => MoeinId; set => MoeinId = value; }

        public int TafsilId { get; set; }

        public int A4 { get => TafsilId; set => TafsilId = value; }

        public Guid TafsilGuid { get; set; }
        public Guid A5 { get => TafsilGuid; set => TafsilGuid = value; }

        public SanadSt SanadSt { get; set; }
        public SanadSt A6 { get => this.SanadSt; set => SanadSt = value; }

        public int SanadNo { get; set; }

        public int A7 { get => SanadNo; set => SanadNo = value; }

        public virtual short IdUser { get; set; }


        public short A8 { get => IdUser; set => IdUser = value; }

        public string Description { get; set; }

        public string A9 { get => Description; set => Description = value; }

        public DateTime Date { get; set; }

        public DateTime B1 { get => Date; set => Date = value; }

        /// <summary>
        /// Starts as Guid.Empty. CheckValidation assigns a new value while it is still empty, so a
        /// payment gets its identity when it is validated rather than when it is constructed.
        /// </summary>
        public Guid Guid { get; set; } = Guid.Empty;

        public Guid B2 { get => Guid; set => Guid = value; }

        public ENSource Source { get; set; }

        public ENSource B3 { get => Source; set => Source = value; }

        public string LkSerial { get; set; }

        public string B4 { get => LkSerial; set => LkSerial = value; }

        public string HddSerial { get; set; }

        public string B5 { get => HddSerial; set => HddSerial = value; }

        public string FullName { get; }

        public string CpuSerial { get; set; }

        public string B6 { get => CpuSerial; set => CpuSerial = value; }

        public DateTime DateSabt { get; set; }

        public DateTime B7 { get => DateSabt; set => DateSabt = value; }

        public string AndroidIme { get; set; }

        public string B8 { get => AndroidIme; set => AndroidIme = value; }

        public string Ip { get; set; }

        public int ReferencedId { get; set; }

        public int B9 { get => ReferencedId; set => ReferencedId = value; }

        public DateTime Modified { get; set; }
        public DateTime C1 { get => Modified; set => Modified = value; }

        public DateTime DeliveryDate { get; set; }

        public DateTime C2 { get => DeliveryDate; set => DeliveryDate = value; }

        public int DeliveryId { get; set; }

        public int C3 { get => DeliveryId; set => DeliveryId = value; }

        public bool? DeliveryStatus { get; set; }

        public bool? C4 { get => DeliveryStatus; set => DeliveryStatus = value; }

        public string DeliveryMessage { get; set; }

        public string C5 { get => DeliveryMessage; set => DeliveryMessage = value; }

        public string DeliveryShortMessage { get; set; }

        public string C6 { get => DeliveryShortMessage; set => DeliveryShortMessage = value; }

        public decimal AfterAccount { get; set; }
        public decimal C8 { get => AfterAccount; set => AfterAccount = value; }

        public decimal BeforeAccount { get; set; }

        public decimal C9 { get => BeforeAccount; set => BeforeAccount = value; }

        public bool IsTemp { get; set; }

        public bool C7 { get => IsTemp; set => IsTemp = value; }




        /// <summary>
        /// تولید کلاس جهت ارسال درخواست ذخیره کردن
        /// </summary>
        public static List<Packet> GenerateSaveRequest(IEnumerable<WebPardakht> item)
        {
            // Rejects a null or empty sequence with NullReferenceException, which is logged and
            // then rethrown. Otherwise GeneratePackets turns the whole sequence into a list of
            // packets tagged with the SaveRequest action.
            using (var monitor = new PerfMonitor("GenerateSaveRequest"))
            {
                try
                {
                    // Count() enumerates the sequence once here, and GeneratePackets enumerates it
                    // again, so a lazily built sequence runs twice.
                    if (item == null || (item != null && item.Count() == 0))
                        throw new NullReferenceException();

                    return item?.GeneratePackets(PacketType.WebPardakht, (short)PardakhtActions.SaveRequest);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// تولید کلاس جهت ارسال درخواست خواندن
        /// </summary>
        public static Packet GenerateReadRequest(ReadStatus status, bool ChangeReadST, short Top)
        {
            // Builds a single packet with no content; the request travels in Args. Args[0] holds
            // the action code as text, and Args[1] holds the ReadOperationEventArgs (Status, Top,
            // ChangeReadST) rendered through ToString. The ReadRequest case in DataReceived parses
            // Args[1] back with Json.FromJson, so that ToString output must be something FromJson
            // can read. Every request gets a new Guid.
            using (var monitor = new PerfMonitor("GenerateReadRequest"))
            {
                try
                {
                    var args = new List<string>
                {
                    ((short)PardakhtActions.ReadRequest).ToString(),
                    new ReadOperationEventArgs {Status = status,Top=Top , ChangeReadST = ChangeReadST}.ToString(),
                };

                    return new Packet(PacketType.WebPardakht, (short)PardakhtActions.ReadRequest, null, args.ToArray(), 0,
                        1, Guid.NewGuid(), false);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// تولید کلاس جهت ارسال پاسخ درخواست ذخیره
        /// </summary>
        /// <returns>بسته داده پاسخ درخواست ذخیره</returns>
        public static List<Packet> GenerateSaveResponse(int HostID, Guid guid, DateTime Date, string Shortmessage, string message, bool SaveResultStatus)
        {
            using (var monitor = new PerfMonitor("GenerateSaveResponse"))
            {
                try
                {
                    // Wraps the single result in a SaveResponse, storing HostID as ReferencedId,
                    // and hands it to the list overload. Both overloads therefore produce the same
                    // packet shape and apply the same empty-input check.
                    SaveResponse SR = new SaveResponse
                    {
                        ReferencedId = HostID,
                        Guid = guid,
                        Date = Date,
                        Shortmessage = Shortmessage,
                        Message = message,
                        SaveResultStatus = SaveResultStatus
                    };
                    return GenerateSaveResponse(new[] { SR });
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// تولید کلاس جهت ارسال پاسخ درخواست ذخیره
        /// </summary>
        public static List<Packet> GenerateSaveResponse(IEnumerable<SaveResponse> lst)
        {
            using (var monitor = new PerfMonitor("GenerateSaveResponse"))
            {
                try
                {
                    // A null or empty list throws NullReferenceException, which is logged and
                    // rethrown just as in GenerateSaveRequest.
                    if (lst == null || (lst != null && lst.Count() == 0))
                        throw new NullReferenceException();

                    return lst?.GeneratePackets(PacketType.WebPardakht, (short)PardakhtActions.SaveResponse);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// تولید کلاس جهت ارسال پاسخ درخواست خواندن
        /// </summary>
        public static List<Packet> GenerateReadResponse(IEnumerable<WebPardakht> items)
        {
            // This null or empty check sits before the try block, so its NullReferenceException
            // reaches the caller without being logged. A failure inside GeneratePackets, by
            // contrast, is logged and gives null instead of an exception.
            if (items == null || items.Count() <= 0)
                throw new NullReferenceException();

            using (var monitor = new PerfMonitor("GenerateReadResponse"))
            {
                try
                {
                    return items?.GeneratePackets(PacketType.WebPardakht, (short)PardakhtActions.ReadResponse); ;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Packs payments under the Reset action. Null or empty input and any packing failure are
        /// logged, and the method then returns null rather than throwing. DataReceived has no
        /// handler for Reset, so it does not accept these packets when they come back in.
        /// </summary>
        public static List<Packet> GenerateReset(IEnumerable<WebPardakht> pardakhts)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (pardakhts == null || (pardakhts != null && pardakhts.Count() == 0))
                        throw new NullReferenceException();

                    return pardakhts.GeneratePackets(PacketType.WebPardakht, (short)PardakhtActions.Reset);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Once Dispose has run, incoming packets are refused with ObjectDisposedException.
            // This check sits outside the try, so the exception is not logged.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (new PerfMonitor())
            {
                try
                {
                    // Dispatches on the packet's action code. Each handled case builds event args
                    // that carry the packet, the connection id and the connection. It then awaits
                    // the matching event through Utilities.RaiseEvent with the connection's
                    // cancellation token, and returns.
                    switch ((PardakhtActions)pack.PacketActions)
                    {
                        case PardakhtActions.ReadResponse:
                            Json.FromJson<List<WebPardakht>>(pack.PacketContents, true);
                            var readResponse = new ConnectionEventArgs<WebPardakht>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnReadResponse, this, readResponse, connection.cancellationToken);
                            return;
                        case PardakhtActions.ReadRequest:
                            // A ReadRequest carries its parameters as JSON in Args[1], which
                            // matches the layout GenerateReadRequest writes. The connection id and
                            // connection are attached afterwards because they are not part of that
                            // JSON.
                            var result = Json.FromJson<ReadOperationEventArgs>(pack.Args[1], true);
                            result.ConnectionUniqueId = connectionUniqueId;
                            result.Connection = connection;
                            await Utilities.RaiseEvent(OnReadRequest, this, result, connection.cancellationToken);
                            return;
                        case PardakhtActions.SaveRequest:
                            var senc = new ConnectionEventArgs<WebPardakht>(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveRequest, this, senc, connection.cancellationToken);
                            return;
                        case PardakhtActions.SaveResponse:
                            var arg = new SaveResponseEventArgs(pack, connectionUniqueId, connection);
                            await Utilities.RaiseEvent(OnSaveResponse, this, arg, connection.cancellationToken);
                            return;
                        // Reset and any unknown code throw NotImplementedException. The general
                        // catch below logs it, so the caller sees a normal completion.
                        case PardakhtActions.Reset:
                        default:
                            throw new NotImplementedException("نوع بسته داده جهت فاکتور به درستی وارد نشده است");
                    }
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is passed on to the caller instead of being logged, so
                    // cancelling the connection token ends the await chain.
                    throw;
                }
                catch (Exception ex)
                {
                    // Any other failure is logged and swallowed, and DataReceived then completes
                    // normally.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return;

            }
        }

        public ReturnedSaveFuncInfo CheckValidation()
        {
            using (var monitor = new PerfMonitor())
            {
                // Collects every problem instead of stopping at the first, so one call can report
                // several messages in w. An exception is added to w as well, which means the
                // method itself does not throw.
                ReturnedSaveFuncInfo w = new ReturnedSaveFuncInfo();
                try
                {
                    // Date must fall inside the fixed range, with both bounds included. An unset
                    // Date keeps the DateTime default, which lies below the range and is reported.
                    if (Date < new DateTime(2010, 1, 1) || Date > new DateTime(2099, 1, 1))
                        w.AddReturnedValue(ReturnedState.ProblemState, "تاریخ وارد شده معتبر نمی باشد");
                    // A person can be identified by either TafsilId or TafsilGuid; it is a problem
                    // only when both are missing.
                    if (TafsilId <= 0 && TafsilGuid == Guid.Empty)
                        w.AddReturnedValue(ReturnedState.ProblemState, "ردیف شخص انتخاب شده معتبر نمی باشد");
                    // Validation also changes the object: an empty Guid is replaced here, so
                    // calling this method before packing gives each payment an identity.
                    if (Guid == Guid.Empty)
                        Guid = Guid.NewGuid();
                    // Sum includes transfer rows with their signs, so a payment whose debits
                    // outweigh its other rows fails here. Example: bank 100 plus a transfer Debit
                    // of 150 gives Sum −50, which is rejected. The Source value is appended to the
                    // message.
                    if (Sum <= 0) w.AddReturnedValue(ReturnedState.ProblemState, "پرداخت با مبلغ صفر یا منفی قابل ثبت نمیباشد" + Source.ToString());
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    w.AddReturnedValue(ex);
                }

                return w;
            }
        }
        /// <summary>
        /// Set by Dispose and checked by DataReceived. It is excluded from both JSON and XML, so
        /// the disposed state is never sent or restored.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public virtual bool IsDisposed { get; protected set; }

        public Guid MoeinGuid { get; set; }

        public Guid UserGuid { get; set; }

        public string HostRefrenced { get; set; }
        /// <summary>
        /// Builds a title from a verb chosen by the action, then the payment word and Id2 in
        /// parentheses. An action that is not listed leaves the verb empty, so the title holds only
        /// the payment part.
        /// </summary>
        public string AutoTitle(ENAction act)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    string Title = "";
                    switch (act)
                    {
                        case ENAction.Add:
                            Title = "صدور";
                            break;
                        case ENAction.Edit:
                            Title = "ویرایش";
                            break;
                        case ENAction.Delete:
                            Title = "حذف";
                            break;
                        case ENAction.View:
                            Title = "مشاهده";
                            break;
                        case ENAction.SignIn:
                            Title = "ورود کاربر";
                            break;
                        case ENAction.SignOut:
                            Title = "خروج کاربر";
                            break;
                    }
                    // Example: ENAction.Edit with Id2 = 42 gives the edit verb, then the payment
                    // word, then (42).
                    Title = Title + "پرداخت  (" + Id2.ToString() + ") ";
                    return Title;
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// رها سازی منابع استفاده شده
        /// </summary>
        public void Dispose()
        {
            try
            {

                // Repeated calls return at once, so Dispose can be called more than once.
                if (IsDisposed)
                    return;
                IsDisposed = true;

                // Removing the subscribers lets their handlers be collected and stops this object
                // from raising them again.
                if (OnReadRequest != null) OnReadRequest = null;
                if (OnReadResponse != null) OnReadResponse = null;
                if (OnSaveRequest != null) OnSaveRequest = null;
                if (OnSaveResponse != null) OnSaveResponse = null;
                // bank is cleared through its field and CheckSh through its property setter.
                // Afterwards Bank, x1, CheckSh and x3 return null, so their totals read 0.
                bank = null;
                CheckM = null;
                CheckSh = null;
            }
            catch (Exception ex)
            {

                // Errors while disposing are logged, not thrown.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }

}
