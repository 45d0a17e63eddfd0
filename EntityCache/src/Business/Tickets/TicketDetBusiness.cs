/*
 * Holds one ticket message (a detail row under a parent ticket) and the operations that store it
 * in the local cache database, send it to the server, mark messages as seen and apply server
 * replies. Every operation goes through the shared ClsCache.StaticCache: its
 * CacheRepository.ITicketDet for storage, its DatabaseManager for transactions and its Buffer for
 * login state and network sends. A save first validates, then writes the row, then may send it.
 * Sending maps the row to a WebTicketDet packet, optionally pushes it through a customer-specific
 * buffer, and always queues it on the main buffer. Seen marks that cannot reach the server are
 * kept as a JSON list of Guids under the local setting key "Ticket" and merged into the next
 * SendSeen call. Methods that take an empty tranName open, commit and roll back their own
 * transaction; with a given tranName the caller owns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using ClientHub;
using EntityCache.Mapping.BusinessMappers.Crm.Ticket;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;

namespace EntityCache.Business.Tickets
{
    /// <summary>
    /// Implements the client-to-server sync interface partly through an explicit SetDeliveryAsync
    /// that only forwards to the static method of the same name.
    /// </summary>
    public class TicketDetBusiness : ITicketDet, IHasGuid, ISyncFromClient2Server<TicketDetBusiness>
    {
        /// <summary>
        /// Shared instance, kept in the static readonly field of the nested holder class and built
        /// by that field's initializer.
        /// </summary>
        public static TicketDetBusiness TicketDetInstance => NestedTicketDetBusiness.instance;
        public static int DbCount { get; }

        /// <summary>
        /// Only read here, by CustInfo, which passes it to CusCompactBusiness.Get as the
        /// transaction name.
        /// </summary>
        private string TranName { get; set; }
        /// <summary>
        /// These four dates default to the moment of construction, so a new detail carries its
        /// creation time unless a caller or deserialization overwrites them.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;
        public DateTime Modified { get; set; } = DateTime.Now;
        public DateTime DeliveryDate { get; set; } = DateTime.Now;
        public DateTime InsertDate { get; set; } = DateTime.Now;
        /// <summary>
        /// One permit per instance, so Send2ServerAsync calls on the same detail run one after
        /// another, while sends of different details do not block each other.
        /// </summary>
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        public TicketDetBusiness() { }

        /// <summary>
        /// Raised only by StatusChanged, with a null sender and the list of changed details.
        /// </summary>
        public event Func<object, List<TicketDetBusiness>, Task> OnStatusChange;

        /// <summary>
        /// When true it overrides ServerStatus in ServerSt, and SendSeen drops the detail from what
        /// it sends.
        /// </summary>
        public bool Seen { get; set; }
        
        /// <summary>
        /// Excluded from JSON and rebuilt on every read; it performs a lookup each time.
        /// </summary>
        [JsonIgnore]
        public CusCompactBusiness CustInfo
        {
            get
            {
                var customerGuid = Guid.Empty;
                // Only a Customer source with a non-empty Source is parsed; any other case looks
                // up Guid.Empty. A Source that is not in Guid format makes Guid.Parse throw a
                // FormatException out of this getter.
                if (!string.IsNullOrEmpty(Source) && SourceType == TicketTargetEnum.Customer)
                    customerGuid = Guid.Parse(Source);
                return CusCompactBusiness.Get(customerGuid, TranName);
            }
        }
        /// <summary>
        /// 24-hour time of DateM, e.g. 14:05 for five past two in the afternoon.
        /// </summary>
        [JsonIgnore]
        public string DateM2Time => DateM.ToString("HH:mm");
        /// <summary>
        /// Recomputed through ServerSt on every read and left out of JSON.
        /// </summary>
        [JsonIgnore]
        public string SendToServerStatus => ServerSt();
        /// <summary>
        /// Parent ticket link: SaveAsync overwrites it with its masterGuid argument,
        /// CheckValidationAsync requires it to resolve to a ticket, and SendSeen checks the parent
        /// of the first detail.
        /// </summary>
        public Guid MasterGuid { get; set; }

        #region Header

        /// <summary>
        /// None fails validation, Customer enables the CustInfo lookup, and CreatorInfo rows are
        /// left out of seen marks for Program, Support and Website sources.
        /// </summary>
        public TicketTargetEnum SourceType { get; set; }

        /// <summary>
        /// می توان تعیین کرد که سورس پیام چیست
        ///مثلا
        ///پشتیبانی
        ///کارشناس
        ///حسابدار
        ///فروشنده
        ///تکنیسن
        ///خریدار
        ///سرپرست کارشناسان
        ///سرپرست حسابداران
        ///سرپرست پشتیبانی
        ///سرپرست فروش
        ///سرپرست تکنیسن
        ///سرپرست خریداران
        ///سرپرست قسمت سرپرستی
        ///سرپرست قسمت آژانسی
        ///برنامه نویس
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// نام سورس مورد نظر
        /// </summary>
        public string SourceName { get; set; }

        /// <summary>
        /// تاریخ بر حسب تقویم شمسی با فرمت مشخص
        /// </summary>
        public string DateSh => Calendar.MiladiToShamsi(DateM);

        /// <summary>
        /// متن اصلی پیام
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// تاریخ بعدی پیگیری
        /// </summary>
        public DateTime? NextDateM { get; set; }

        /// <summary>
        /// تاریخ شمسی بعدی پیگیری بر مبنای فرمت مورد نظر
        /// </summary>
        public string NextDateSh => Calendar.MiladiToCalture(NextDateM);

        /// <summary>
        /// یک شماره یونیک
        /// </summary>
        public Guid Guid { get; set; }

        #endregion

        /// <summary>
        /// وضعیت پیام به فرمت انام
        /// </summary>
        public ServerStatusForClient ServerStatus { get; set; }

        /// <summary>
        /// وضعیت پیام از دریافت کننده سرور
        /// </summary>
        public int DeliveryId { get; set; }

        /// <summary>
        /// پیغام های مربوط به ارسال بصورت تسلسلی ذخیره می شود جهت بررسی بعدی و مشخص شدن خطا های احتمالی فرستنده یا گیرنده
        /// </summary>
        public string DeliveryMessage { get; set; }

        /// <summary>
        /// Null Desc gives an empty string; text longer than 100 characters is cut to its first 100
        /// (250 characters become 100, 40 stay 40).
        /// </summary>
        public string ShortDesc()
        {
            var v = Desc ?? "";
            if (v.Length > 100) v = v.Substring(0, 100);
            return v;
        }
        /// <summary>
        /// یک خلاصه از پیغام سرور که بتواند وضعیت پیام را برای نمایش بصورت مختصر و مفید نمایش دهد
        /// </summary>
        public string DeliveryShortMessage { get; set; }

        public string HostRefrenced { get; set; }

        /// <summary>
        /// مقصد ارسال پیام که میتواند هر سورسی باشد داده همان سورس قرار می گیرد
        /// </summary>
        public string Destination { get; set; }

        /// <summary>
        /// این مقدار مشخص می کند که آیا پیام مورد نظر به چه سورسی ارسال شده است
        /// </summary>
        public TicketTargetEnum DestinationType { get; set; }

        #region Virtual Function

        /// <summary>
        /// The Seen flag takes precedence; only when it is false is the display text of
        /// ServerStatus returned.
        /// </summary>
        public string ServerSt()
        {
            if (Seen) return "مشاهده شده";
            return Utilities.GetDisplay(ServerStatus);
        }

        #endregion
        
        #region StaticFunctions

        /// <summary>
        /// Forwards straight to the repository without opening a transaction of its own, so the
        /// caller decides which tranName the batch joins.
        /// </summary>
        internal static Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<TicketDetBusiness> all, short tryCount = 10, string tranName = "")
        {
            return ClsCache.StaticCache.CacheRepository.ITicketDet.SaveRangeAsync(all, tryCount, tranName);
        }

        /// <summary>
        /// Any exception from the handlers is logged and swallowed, so a failing subscriber never
        /// reaches the caller.
        /// </summary>
        public async Task StatusChanged(List<TicketDetBusiness> detBusiness)
        {
            using var _ = new PerfMonitor();
            try
            {
                await OnStatusChange.RaiseEvent(null, detBusiness);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// All checks run and each failure adds its own error, so one call can report several
        /// problems (empty Desc and empty Destination give two errors). An exception becomes an
        /// error entry instead of propagating.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> CheckValidationAsync(bool chekcMaster = true)
        {
            using var mon = new PerfMonitor();
            var result = new ReturnedSaveFuncInfo();
            try
            {
                // Pass false when the parent ticket is not yet stored or has already been checked,
                // which skips the database lookup.
                if (chekcMaster)
                {
                    var master = await TicketBusiness.GetAsync(MasterGuid);
                    // Both a missing ticket and a ticket whose Guid differs from MasterGuid count
                    // as an undefined master.
                    if (master == null || master.Guid != MasterGuid)
                        result.AddReturnedValue(ReturnedState.Error, "MasterGuid is not define");
                }
                if (string.IsNullOrEmpty(Desc))
                    result.AddReturnedValue(ReturnedState.Error, "توضیحات نمیتواند خالی باشد");
                if (string.IsNullOrEmpty(Source))
                    result.AddReturnedValue(ReturnedState.Error, "Source can not is empty");
                if (SourceType == TicketTargetEnum.None)
                    result.AddReturnedValue(ReturnedState.Error, "SourceType is none");
                if (string.IsNullOrEmpty(Destination))
                    result.AddReturnedValue(ReturnedState.Error, "Destination is null or empty");
                
                return result;
            }
            catch (Exception e)
            {
                result.AddReturnedValue(ReturnedState.Error, e.Message);
                return result;
            }
        }

        /// <summary>
        /// Sets MasterGuid, validates, writes the row, and may send it, all inside one transaction
        /// when tranName is empty. Returns the merged results of every step, including commit or
        /// rollback.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(Guid masterGuid, bool sendToServer, string customerUserName = "", string customerPassword = "", int timeout = 60000, bool await4Sent = false, short tryCount = 10, string tranName = "", CancellationToken token = new CancellationToken())
        {
            var mon = new PerfMonitor();
            MasterGuid = masterGuid;
            var result = new ReturnedSaveFuncInfo();

            // With no transaction name a fresh Guid string is used, and this method becomes
            // responsible for begin, commit and rollback.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

          
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                result.AddReturnedValue(await CheckValidationAsync());
                // Returning here still runs the finally block, so a validation error rolls back
                // the transaction opened above.
                if (result.HasError) return result;
                
                result.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITicketDet.SaveAsync(this,tryCount,tranName));
                if (result.HasError) return result;


                // Nothing is sent when sendToServer is false or the login is not valid; the row is
                // stored locally only.
                if (sendToServer && ClsCache.StaticCache.Buffer.LoginState.Status == EnLoginResult.Valid)
                {
                 

                    // The send is awaited before the finally block commits in both branches. With
                    // await4Sent its result is merged, so a send error rolls back the save;
                    // without it the result is dropped and the save commits regardless.
                    if (await4Sent)
                        result.AddReturnedValue(await Send2ServerAsync(customerUserName, customerPassword, timeout,
                            token));
                    else
                        await Send2ServerAsync(customerUserName, customerPassword, timeout, token);
                }

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                
                result.AddReturnedValue(e);
            }
            finally
            {
                mon.Dispose();
                // Commit or rollback is chosen by result.HasError and happens only for a
                // self-opened transaction and only while the cache still has a database manager.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (result.HasError)
                        result.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        result.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    
                }
            }
            return result;
        }

        /// <summary>
        /// Maps this detail into a one-item save request, optionally sends it through a
        /// customer-specific buffer and waits for a reply, then queues it on the main buffer. The
        /// returned result covers only the customer-buffer step, not the main-buffer send.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> Send2ServerAsync(string customerUserName, string customerPassword, int timeout, CancellationToken token)
        {
            var mon = new PerfMonitor();
            // The wait does not take the token, so cancellation is checked only once the
            // per-instance lock is held; the finally block always releases it.
            await _semaphore.WaitAsync();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                var paks = WebTicketDet.GenerateSaveRequest(new List<WebTicketDet>
                            {
                    TicketDetMapper
                        .Instance
                        .Map(this, new WebTicketDet())
                }, 0);

                // Cancellation is checked before, during and after the customer step, and each
                // time the method stops with a cancellation error.
                if (token.IsCancellationRequested)
                {
                    ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    return ret;
                }
                // The customer-specific path runs only when both user name and password are
                // non-empty; otherwise only the main buffer is used.
                if (!string.IsNullOrEmpty(customerUserName) && !string.IsNullOrEmpty(customerPassword))
                {
                    var customerBuffer = await ClsCache.StaticCache.Buffer.GetCustomerBuffer(customerUserName, customerPassword, token, timeout);
                    if (token.IsCancellationRequested)
                    {
                        ret.AddErrorTokenIsCancelled("token is Cancelled!");
                        return ret;
                    }


                    // The buffer lookup result is merged first so its errors are kept, then a
                    // missing buffer value ends the send with an error.
                    ret.AddReturnedValue(customerBuffer);
                    if (customerBuffer?.value == null)
                    {
                        ret.AddError("Buffer is null!!");
                        return ret;
                    }
                    ret.AddReturnedValue(await customerBuffer.value.SendAndWaitForResponse(
                        paks, token, timeout, 2, 10, 10));

                    // Adds a general send-failure message whenever any error has been gathered so
                    // far, including errors from the buffer lookup.
                    if (ret.HasError)
                        ret.AddReturnedValue(ReturnedState.Error, "خطا در ارسال");
                }

                if (token.IsCancellationRequested)
                {
                    ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    return ret;
                }

                // Started on a background task and not awaited, so the method returns and releases
                // the lock before this send finishes. It also runs after a failed customer-buffer
                // send, as long as the token is not cancelled.
                _ = Task.Run(() => ClsCache.StaticCache.Buffer.SendAndWaitForResponse(paks,token, 20));
            }
            catch (OperationCanceledException e)
            {
                ret.AddReturnedValue(e);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                mon.Dispose();
                _semaphore.Release();
            }
            return ret;
        }

        #region Send
        
        /// <summary>
        /// Builds the set of details to mark as seen from the passed list plus Guids saved by
        /// earlier offline calls. It removes the local user's own messages according to the client
        /// source, saves the Guids locally while logged out, and sends one seen request. An empty
        /// list is allowed and relies on the saved Guids.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SendSeen(List<TicketDetBusiness> ticketDetBusinesses = null, CancellationToken token = default)
        {
            var mon = new PerfMonitor();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Read before anything else so stored Guids from a previous offline call can be
                // merged into this call.
                var strGuids=await LocalSettingBusiness.GetAsync("Ticket");
                
                if (ticketDetBusinesses == null)
                    ticketDetBusinesses = new List<TicketDetBusiness>();
                // Keeps only details that are neither marked seen by the server status nor flagged
                // Seen locally.
                if (ticketDetBusinesses.Any())
                    ticketDetBusinesses = ticketDetBusinesses.Where(w => w.ServerStatus != ServerStatusForClient.seen&&!w.Seen).ToList();

                // For Website and Program sources only the parent ticket of the first detail is
                // checked; a missing one stops the call with an error.
                if (ClsCache.StaticCache.Source == ENSource.Website || ClsCache.StaticCache.Source == ENSource.Program)
                {
                    if (ticketDetBusinesses.Any())
                    {
                        var ticket= await TicketBusiness.GetAsync(ticketDetBusinesses[0].MasterGuid);
                        if (ticket==null) return ret.AddError("ticket is null");
                    }
                }

                
                if (!string.IsNullOrEmpty(strGuids))
                {
                    if (token.IsCancellationRequested && token.IsCancellationRequested)
                    {
                        ret.AddErrorTokenIsCancelled("token is Cancelled!");
                        return ret;
                    }
                    // The setting holds a JSON array of Guids. For example, if it holds A and B
                    // and the passed list already has A, only B is read from the repository and
                    // appended.
                    var guids = JsonConvert.DeserializeObject<List<Guid>>(strGuids);
                    if (guids != null && guids.Any())
                    {
                        guids = guids.Where(g => ticketDetBusinesses.All(w => w.Guid != g)).ToList();
                        
                        foreach (var itm in guids)
                        {
                            // A Guid whose detail is no longer stored returns null and is skipped.
                            var ticketDetBusiness = await GetAsync(itm);
                            if (ticketDetBusiness != null)
                                ticketDetBusinesses.Add(ticketDetBusiness);
                                if (token.IsCancellationRequested && token.IsCancellationRequested)
                                {
                                    ret.AddErrorTokenIsCancelled("token is Cancelled!");
                                    return ret;
                                }
                        };
                    }
                }

                // Ends with an error when nothing remains, for example when every passed detail
                // was already seen and no Guids were stored.
                if(ticketDetBusinesses == null || !ticketDetBusinesses.Any())
                    return ret.AddError("ticketDetBusinesses == null || !ticketDetBusinesses.Any()");

                // Customer and Agency clients need at least one buffer config with a customer
                // password, and their own messages (Source equal to the user's TafsilGuid) are
                // removed. Any source not listed in these branches throws; the general catch logs
                // the exception and returns it as an error.
                if (ClsCache.StaticCache.Source == ENSource.Customer || ClsCache.StaticCache.Source == ENSource.Agency)
                {
                    if (ClsCache.StaticCache.Buffer.Configs.Count(w => !string.IsNullOrEmpty(w.CustomerPassword)) <= 0)
                        return ret.AddError("ClsCache.StaticCache.Buffer.Configs.Count(w => !string.IsNullOrEmpty(w.CustomerPassword)) <= 0");

                    // UserInformationBusiness.Get() is called again for each detail inside the
                    // filter.
                    ticketDetBusinesses = ticketDetBusinesses?.Where(w => w.Source != UserInformationBusiness.Get().TafsilGuid.ToString())
                        .ToList();
                }
                else if (ClsCache.StaticCache.Source == ENSource.Customer2)
                {
                    // Customer2 clients compare Source with the user's accounting Guid instead.
                    var user= await UserInformationBusiness.GetAsync();
                    ticketDetBusinesses = ticketDetBusinesses?
                        .Where(w => w.Source != user.UserAccountingGuid.ToString()).ToList();
                }
                else if (ClsCache.StaticCache.Source == ENSource.Program || ClsCache.StaticCache.Source == ENSource.Support || ClsCache.StaticCache.Source == ENSource.Website)
                {
                    ticketDetBusinesses = ticketDetBusinesses?.Where(w => w.SourceType != TicketTargetEnum.CreatorInfo)
                        .ToList();
                }
                else
                    throw new Exception($"برای این سورس تصمیم گیری نشده است:{ClsCache.StaticCache.Source}");


                if (token.IsCancellationRequested && token.IsCancellationRequested)
                {
                    ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    return ret;
                }
                
                // While logged out, the Guids of the details left after filtering replace the
                // stored setting. Stored Guids were merged in above, so they survive unless the
                // filter removed them or their rows were gone.
                if (ClsCache.StaticCache.Buffer.LoginState.Status != EnLoginResult.Valid)
                {
                    var arg = ticketDetBusinesses.Select(w => w.Guid);

                    await LocalSettingBusiness.SaveAsync("Ticket",
                        JsonConvert.SerializeObject(arg));
                }

                if (token.IsCancellationRequested && token.IsCancellationRequested)
                {
                    ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    return ret;
                }

                // After the source filter the list may be empty, so the send below is skipped when
                // no mapped detail remains.
                var wTicketDets = TicketDetMapper.Instance.MapList(ticketDetBusinesses, new List<WebTicketDet>());

                var paks = WebTicketDet.GenerateSeenRequest(wTicketDets, 0);
                if (token.IsCancellationRequested && token.IsCancellationRequested)
                {
                    ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    return ret;
                }
                if (wTicketDets != null && wTicketDets.Any())
                    await ClsCache.StaticCache.Buffer.SendData(paks);

                // The saved list is cleared after the send step, only when the login is valid.
                if (ClsCache.StaticCache.Buffer.LoginState.Status == EnLoginResult.Valid)
                    await LocalSettingBusiness.SaveAsync("Ticket", "");


            }
            catch (TaskCanceledException e)
            {
                // Task and operation cancellation are only recorded in the result; other
                // exceptions are also written to the error log.
                ret.AddReturnedValue(e);
            }
            catch (OperationCanceledException e)
            {
                ret.AddReturnedValue(e);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                mon.Dispose();
            }
            return ret;
        }

        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Reads every unsent detail and resends each through Send2ServerAsync, keeping a bounded
        /// number of sends in flight. Returns false when the buffer is missing or its token is
        /// cancelled, or when an exception occurs, and true otherwise, including when nothing was
        /// unsent.
        /// </summary>
        internal static async Task<bool> ResentNotSents(CancellationToken token)
        {
            using var mon = new PerfMonitor();
            try
            {
                var buffer = ClsCache.StaticCache?.Buffer;
                // The loop checks the buffer's own token to stop, while the sends themselves
                // receive the token argument.
                if (buffer == null || buffer.CancellationToken.IsCancellationRequested)
                    return false;

                // This throw is caught below, logged, and turned into a false result.
                if (ClsCache.StaticCache.CacheRepository.ITicketDet == null)
                    throw new NullReferenceException(nameof(ClsCache.StaticCache.CacheRepository.ITicketDet));

                if (buffer.CancellationToken.IsCancellationRequested)
                    return false;
                var tickets = await ClsCache.StaticCache.CacheRepository.ITicketDet
                    .GetAllNotSentAsync();

                // Once the task list grows past 10, one finished send is awaited and removed.
                // Adding the 11th makes the count 11, which is above 10, so it drops back to 10
                // before the next detail, leaving at most 11 sends running at once.
                var defaultParallelCount = 10;
                if (tickets?.Count > 0)
                {
                    if (buffer.CancellationToken.IsCancellationRequested)
                        return false;
                    var tasks = new List<Task>();
                    foreach (var d in tickets)
                    {
                        if (buffer.CancellationToken.IsCancellationRequested)
                            return false;
                        if (d != null)
                        {
                            // An Agency user with customer info for the detail resends through
                            // that customer's credentials; any other case passes empty
                            // credentials, so only the main buffer is used.
                            var user = UserInformationBusiness.Get();
                            if (user?.Source == ENSource.Agency && d.CustInfo != null)
                                tasks.Add(d.Send2ServerAsync(d.CustInfo.Username,
                                    d.CustInfo.Password, 60000, token));
                            else
                                tasks.Add(d.Send2ServerAsync("",
                                    "", 60000, token));

                            if (buffer.CancellationToken.IsCancellationRequested)
                                return false;
                        }

                        if (buffer.CancellationToken.IsCancellationRequested)
                            return false;
                        if (tasks.Count > defaultParallelCount)
                        {
                            // Send2ServerAsync catches its own exceptions, so the finished task
                            // comes back completed and is simply removed.
                            var t=await Task.WhenAny(tasks);
                            tasks.Remove(t);
                        }

                    }

                    // Returning false here or inside the loop leaves already started sends running
                    // without awaiting them.
                    if (buffer.CancellationToken.IsCancellationRequested)
                        return false;
                    await Task.WhenAll(tasks);
                    tasks = null;
                }


                return true;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return false;
            }
        }
        #endregion

        #endregion

        #region ISyncFromClient2Server

        /// <summary>
        /// Forwards the interface call to the static SetDeliveryAsync with the same arguments.
        /// </summary>
        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<TicketDetBusiness>.SetDeliveryAsync(
            WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            return SetDeliveryAsync(del, token, tryCount, tranName);
        }

        /// <summary>
        /// Stores the server's delivery information through the repository, inside a self-opened
        /// transaction when tranName is empty, and commits or rolls back based on the merged
        /// result.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token,
            short tryCount = 10, string tranName = "")
        {
            var mon = new PerfMonitor();

            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITicketDet.SetDelivery(del, token,
                    tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                mon.Dispose();
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(
                            await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(
                            await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        /// <summary>
        /// Uses only its arguments and the shared cache, not this instance's fields, to store the
        /// server's save response. It follows the same begin, commit and rollback pattern as
        /// SaveAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item,CancellationToken token, short tryCount = 10, string tranName = "")
        {
            var mon = new PerfMonitor();
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITicketDet.SetSaveResult(item, token, tryCount, tranName) );
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                mon.Dispose();
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(
                            await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(
                            await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        #endregion

        #region GetFunction

        /// <summary>
        /// Returns every detail stored under the parent ticket with the given Guid.
        /// </summary>
        public static Task<List<TicketDetBusiness>> GetAllAsync(Guid ticketGuid)
        {
            return ClsCache.StaticCache.CacheRepository.ITicketDet
                .GetAllByTicketAsync(ticketGuid);
        }

        /// <summary>
        /// Reads one detail by its Guid; callers such as SendSeen treat a null result as a missing
        /// row.
        /// </summary>
        public static Task<TicketDetBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.ITicketDet
                .GetAsync(guid);
        }
        #endregion

        #region Static DataBase

        /// <summary>
        /// Deletes every stored detail through the repository, in its own transaction when tranName
        /// is empty, rolling back if any error was gathered.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            var res = new ReturnedSaveFuncInfo();

            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            try
            {

                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                res.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITicketDet.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                res.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (res.HasError)
                        res.AddReturnedValue(
                            await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        res.AddReturnedValue(
                            await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return res;
        }
        #endregion
        /// <summary>
        /// Holder class whose static readonly field keeps the shared TicketDetInstance.
        /// </summary>
        private class NestedTicketDetBusiness
        {
            internal static readonly TicketDetBusiness instance = new TicketDetBusiness();
        }
    }
}
