/*
 * Keeps a support ticket as a business object over the cache repository. It validates fields,
 * saves locally through ClsCache.StaticCache.CacheRepository.ITicket and, when logged in, pushes a
 * WebTicket packet to the server through the shared buffer and optionally a per-customer buffer.
 * SaveAsync runs CheckValidation, then the repository save, then Send2ServerAsync. Each instance
 * lets only one send run at a time through its own semaphore, and each new send cancels the
 * previous one by replacing _token. Static helpers load, search, bulk save and remove tickets, and
 * they open and then commit or roll back a named database transaction only when the caller passes
 * no transaction name. Delivery and save responses from the server come back through
 * SetDeliveryAsync and SetSaveResultAsync, which hand them to the repository.
 */
using EntityCache.Mapping.BusinessMappers.Crm.Ticket;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Business.Tickets
{
    /// <summary>
    /// Serves as both the data record and the service for a ticket; the sync interface is met
    /// through the explicit SetDeliveryAsync forwarder near the end.
    /// </summary>
    public class TicketBusiness : ITicket, ISyncFromClient2Server<TicketBusiness>
    {
        /// <summary>
        /// Not serialized; stamped with the current time by both SaveAsync overloads and
        /// SetSaveResultAsync, and by SetDeliveryAsync on the copy it loads.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public DateTime Modified { get; set; } = DateTime.Now;
        /// <summary>
        /// Ticket date, defaulting to construction time; it drives newest-first ordering in
        /// GetAllAsync and GetAllByCustomerAsync and the DateSh and DateM2Time texts.
        /// </summary>
        public DateTime DateM { get; set; } = DateTime.Now;
        public DateTime DeliveryDate { get; set; } = DateTime.Now;
        
        private string TranName { get; set; }
        /// <summary>
        /// Cancellation source of the latest send; SaveAsync cancels it and installs a fresh one
        /// before each send, so a newer save cancels a still-running older send of the same
        /// instance.
        /// </summary>
        private CancellationTokenSource _token = new CancellationTokenSource();
        /// <summary>
        /// Allows one Send2ServerAsync at a time per instance; separate instances loaded from the
        /// repository each hold their own semaphore, so they do not wait on one another.
        /// </summary>
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        #region Singlton
        class NestedTicketBusiness
        {
            /// <summary>
            /// Created once and shared through TicketInstance; the constructor stays public, so
            /// other instances can still be created.
            /// </summary>
            internal static readonly TicketBusiness instance = new TicketBusiness();
        }
        public static TicketBusiness TicketInstance
        {
            get { return NestedTicketBusiness.instance; }
        }
        #endregion
        public TicketBusiness()
        {

        }
        #region additional
        /// <summary>
        /// Read from the repository on every access; nothing is cached here.
        /// </summary>
        public static int DbCount => ClsCache.StaticCache.CacheRepository.ITicket.DbCount;
        #region Events
        public event Func<object, List<TicketBusiness>, Task> OnTicketChanged;
        /// <summary>
        /// Raises OnTicketChanged with a null sender; any exception from the handlers is logged and
        /// swallowed, so callers never see it.
        /// </summary>
        public async Task TicketChanged(List<TicketBusiness> detBusiness)
        {
            using var monitor = new PerfMonitor();
            try
            {
                await Utilities.RaiseEvent(OnTicketChanged, null, detBusiness);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        #endregion


        /// <summary>
        /// Each read blocks on AsyncContext.Run and queries the repository again by Guid, so every
        /// access costs a query; details come newest InsertDate first.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public List<TicketDetBusiness> TicketDets =>
            AsyncContext.Run(() => ClsCache.StaticCache.CacheRepository.ITicketDet.GetAllByTicketAsync(Guid))
                .OrderByDescending(o => o.InsertDate).ToList();
        /// <summary>
        /// Looked up by PartGuid on every read; PartName turns a missing part into an empty string.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public TicketPartBusiness PartInfo => TicketPartBusiness.Get(PartGuid);
        [Newtonsoft.Json.JsonIgnore]
        public string PartName => PartInfo?.Name ?? "";
        [Newtonsoft.Json.JsonIgnore]
        public string StatusName => Utilities.GetDisplay(TicketStatus);
        /// <summary>
        /// Filled lazily by CustInfo and never cleared here, so changing Source or SourceType after
        /// the first read keeps the old customer.
        /// </summary>
        private CusCompactBusiness _custInfo;
        [Newtonsoft.Json.JsonIgnore]
        public CusCompactBusiness CustInfo
        {
            get
            {
                if (_custInfo == null)
                {
                    var guid = Guid.Empty;
                    // Only a Customer-type source is read as a customer id; every other case asks
                    // CusCompactBusiness.Get for Guid.Empty. Guid.Parse throws FormatException if
                    // a Customer source is not a GUID string.
                    if (!string.IsNullOrEmpty(Source) && SourceType == TicketTargetEnum.Customer)
                    {
                        guid = Guid.Parse(Source);
                    }
                    _custInfo = CusCompactBusiness.Get(guid, TranName);
                }

                return _custInfo;
            }
        }
        [Newtonsoft.Json.JsonIgnore]
        public string DateM2Time => DateM.ToString("HH:mm");

        #endregion
        #region mapping db
        /// <summary>
        /// SourceType decides how Source is read: Customer feeds CustInfo, and User feeds the user
        /// lookup in FullName.
        /// </summary>
        public TicketTargetEnum SourceType { get; set; }
        public string Source { get; set; }
        public string Title { get; set; }
        public string DateSh => Calendar.MiladiToShamsi(DateM);
        public string Desc { get; set; }
        public Guid PartGuid { get; set; }
        public TicketTargetEnum DestinationType { get; set; }
        public string Destination { get; set; }
        /// <summary>
        /// None fails CheckValidation.
        /// </summary>
        public TicketStatusEnum TicketStatus { get; set; }
        public string SecondSide { get; set; }
        public string DescSecondSide { get; set; }
        /// <summary>
        /// Key for repository lookups, for TicketDets and for the parent id passed to detail saves.
        /// </summary>
        public Guid Guid { get; set; }
        #endregion
        #region mapping web
        public ServerStatusForClient ServerStatus { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        /// <summary>
        /// Shown in brackets by ServerSt for the transmitter and receiver states.
        /// </summary>
        public string HostRefrenced { get; set; }
        #endregion
        [Newtonsoft.Json.JsonIgnore]
        public string SendToServerStatus => ServerSt();
        /// <summary>
        /// Builds the status text. The two host states append HostRefrenced in brackets, and
        /// FceDeliveryReceived appends DeliveryId, so DeliveryId 42 gives the display name followed
        /// by (42). An unlisted value yields a fixed prefix followed by the enum value.
        /// </summary>
        public string ServerSt()
        {
            switch (ServerStatus)
            {
                // Sending uses a fixed text instead of the enum display name.
                case ServerStatusForClient.Sending:
                    return "در حال ارسال..";
                case ServerStatusForClient.SentToTransmitter:
                    return Utilities.GetDisplay(ServerStatus) + "(" + HostRefrenced + ")";
                case ServerStatusForClient.ReceivedByReceiver:
                    return Utilities.GetDisplay(ServerStatus) + "(" + HostRefrenced + ")";
                case ServerStatusForClient.ReferencedToCustomer:
                    return Utilities.GetDisplay(ServerStatus);
                case ServerStatusForClient.ReceivedByCustomer:
                    return Utilities.GetDisplay(ServerStatus);
                case ServerStatusForClient.FceDeliveryReceived:
                    return $"{Utilities.GetDisplay(ServerStatus)}({DeliveryId})";
                default:
                    return $"خطا در تشخیص{ServerStatus}";
            }
        }
        #region others        
        /// <summary>
        /// Runs all six checks and collects every failure rather than stopping at the first, so a
        /// ticket with an empty Title and an empty Destination reports two errors; an exception
        /// becomes an error entry instead of being thrown.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            var monitor = new PerfMonitor();
            var res = new ReturnedSaveFuncInfo();
            try
            {
                if (string.IsNullOrEmpty(Source))
                {
                    res.AddReturnedValue(ReturnedState.Error, "Source can not is empty");
                }

                if (SourceType == TicketTargetEnum.None)
                {
                    res.AddReturnedValue(ReturnedState.Error, "SourceType is none");
                }

                if (TicketStatus == TicketStatusEnum.None)
                {
                    res.AddReturnedValue(ReturnedState.Error, "وضعیت را باید مشخص نمائید");
                }

                if (string.IsNullOrEmpty(Title))
                {
                    res.AddReturnedValue(ReturnedState.Error, "عنوان نمیتواند خالی باشد");
                }
                if (string.IsNullOrEmpty(Destination))
                {
                    res.AddReturnedValue(ReturnedState.Error, "Destination can not is empty");
                }

                if (DestinationType == TicketTargetEnum.None)
                {
                    res.AddReturnedValue(ReturnedState.Error, "DestinationType is none");
                }

                return res;
            }
            catch (Exception e)
            {
                res.AddReturnedValue(ReturnedState.Error, e.Message);

                return res;
            }
            finally
            {
                monitor.Dispose("");
            }


        }
        /// <summary>
        /// Validation runs before the try block, and a failing result returns without saving, yet
        /// Modified is still updated. The returned result holds only the validation and local save
        /// outcomes; the send's own result is never added, whether it is awaited or not.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool sendToServer, WebContextHolder context,
            string customerUserName = "", string customerPassword = "", int timeout = 60 * 1000, bool await4Sent = false,
            short tryCount = 10, string tranName = "")
        {
            var monitor = new PerfMonitor();
            var result = CheckValidation();
            try
            {

                Modified = DateTime.Now;
                if (result.HasError)
                {
                    return result;
                }

                result.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITicket
                    .SaveAsync(this, tryCount, tranName));
                if (result.HasError)
                {
                    return result;
                }

                if (sendToServer)
                {
                    // Nothing is sent while not logged in; the ticket stays saved locally only.
                    if (ClsCache.StaticCache.Buffer.LoginState.Status == EnLoginResult.Success)
                    {
                        _token?.Cancel();
                        _token = new CancellationTokenSource();
                        if (await4Sent)
                        {
                            await Send2ServerAsync(customerUserName, customerPassword, timeout, _token.Token);
                        }
                        else
                        {
                            // Not awaited, so SaveAsync returns while the send continues in the
                            // background, and the send's outcome is not reported to the caller.
                            Send2ServerAsync(customerUserName, customerPassword, timeout, _token.Token);
                        }
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                result.AddReturnedValue(e);
                return result;
            }
            finally
            {
                monitor.Dispose();
            }

        }

        /// <summary>
        /// Saves a ticket together with one detail. Both validations run first and their errors are
        /// merged, so a bad ticket and a bad detail are reported in one result; the ticket is then
        /// saved under tranName before any detail save.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(TicketDetBusiness detBusiness,
            bool sendToServer, WebContextHolder context,
            string customerUserName = "", string customerPassword = "", int timeout = 60 * 1000, bool await4Sent = false,
            short tryCount = 10, string tranName = "")
        {
            var monitor = new PerfMonitor();
            var res = new ReturnedSaveFuncInfo();
            try
            {
                Modified = DateTime.Now;
                res.AddReturnedValue(CheckValidation());
                res.AddReturnedValue(await detBusiness.CheckValidationAsync(false));
                if (res.HasError)
                {
                    return res;
                }

                res.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITicket.SaveAsync(this, tryCount, tranName));
                if (res.HasError)
                {
                    return res;
                }

                // Without sending, the detail is saved right away under the caller's tryCount and
                // tranName, and its result decides the check below.
                if (!sendToServer)
                {
                    res.AddReturnedValue(await detBusiness.SaveAsync(Guid, true, customerUserName, customerPassword, timeout, await4Sent, tryCount, tranName));
                }

                if (res.HasError)
                {
                    return res;
                }
                if (sendToServer)
                {
                    if (ClsCache.StaticCache.Buffer.LoginState.Status == EnLoginResult.Success)
                    {
                        _token?.Cancel();
                        _token = new CancellationTokenSource();
                        // Neither the ticket send's result nor the detail save's result is added
                        // to res on this path.
                        if (await4Sent)
                        {
                            // With await4Sent both sends run concurrently and are awaited
                            // together; the detail save is done here rather than before.
                            await Task.WhenAll(
                                Send2ServerAsync(customerUserName, customerPassword, timeout, _token.Token),
                                detBusiness.SaveAsync(Guid, true, customerUserName, customerPassword, timeout, await4Sent));
                        }
                        else
                        {
                            // Neither call is awaited. This detail save, like the one awaited with
                            // the ticket send, omits tryCount and tranName, so it runs under the
                            // detail's own defaults rather than the caller's transaction.
                            Send2ServerAsync(customerUserName, customerPassword, timeout, _token.Token);
                            detBusiness.SaveAsync(Guid, true, customerUserName, customerPassword, timeout, await4Sent);
                        }
                    }
                    else
                    {
                        // Not logged in, the detail is only saved locally, as the ticket is.
                        res.AddReturnedValue(await detBusiness.SaveAsync(Guid, true, customerUserName, customerPassword, timeout, await4Sent, tryCount, tranName));
                    }
                }

                return res;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                res.AddReturnedValue(e);
                return res;
            }
            finally
            {
                monitor.Dispose();
            }

        }
        /// <summary>
        /// Sends every ticket not yet sent, like TicketDetBusiness.ResentNotSents. Returns false
        /// when the buffer is missing or cancelled, or an exception is caught.
        /// </summary>
        internal static async Task<bool> ResentNotSents(CancellationToken token)
        {
            using var mon = new PerfMonitor();
            try
            {
                // Checks the shared buffer's own cancellation before and between sends, while each
                // send itself uses the token passed in.
                var buffer = ClsCache.StaticCache?.Buffer;
                if (buffer == null || buffer.CancellationToken.IsCancellationRequested)
                    return false;
                var tickets = await ClsCache.StaticCache.CacheRepository.ITicket.GetAllNotSentAsync();
                // A null list is treated as empty and returns true. Tickets go one at a time and
                // each send is awaited, so stopping midway leaves the earlier ones already sent.
                foreach (var t in tickets ?? new List<TicketBusiness>())
                {
                    if (buffer.CancellationToken.IsCancellationRequested)
                        return false;
                    // Empty credentials make Send2ServerAsync skip the customer buffer and use
                    // only the main buffer.
                    await t.Send2ServerAsync("", "", 60000, token);
                }
                return true;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return false;
            }
        }

        /// <summary>
        /// Waits for the instance semaphore before the try block, and the finally releases it on
        /// every exit path, early returns included. The wait takes no token, so a cancelled send
        /// still queues behind a running one.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> Send2ServerAsync
        (string customerUserName, string customerPassword, int timeout, CancellationToken token)
        {
            var monitor = new PerfMonitor();
            await _semaphore.WaitAsync();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // One packet set is built from ToWebItem and reused for both the customer buffer
                // and the main buffer.
                var paks = WebTicket.GenerateSaveRequest(
                            new List<WebTicket> { ToWebItem() },
                            0);
                // Both credentials must be non-empty to use a customer buffer; the packets then go
                // to that buffer first and afterwards also through the main buffer.
                if (!string.IsNullOrEmpty(customerUserName) &&
                    !string.IsNullOrEmpty(customerPassword))
                {
                    // Cancellation is checked before and after fetching the customer buffer, so a
                    // cancel during that wait ends the send before anything is transmitted.
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    var customerBuffer =
                    await ClsCache.StaticCache.Buffer.GetCustomerBuffer(customerUserName, customerPassword, token, timeout);
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    ret.AddReturnedValue(customerBuffer);
                    if (customerBuffer == null || customerBuffer.HasError)
                    {
                        return ret.AddError("Buffer is null!!");
                    }

                    ret.AddReturnedValue(await customerBuffer.value.SendAndWaitForResponse
                    (paks, token, timeout));
                }
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                // The main buffer send uses a fixed 20 rather than timeout, and its result is
                // returned directly, so entries gathered in ret on the customer path are not part
                // of the returned value.
                return await ClsCache.StaticCache.Buffer.SendAndWaitForResponse(paks
                        , token, 20);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            finally
            {
                monitor.Dispose();
                _semaphore.Release();
            }

            // Reached only after an exception, and returns ret with the exception added.
            return ret;
        }


        #endregion

        #region Mapping

        /// <summary>
        /// Maps this ticket into a fresh WebTicket through TicketMapper; Send2ServerAsync builds
        /// its packets from the result.
        /// </summary>
        public WebTicket ToWebItem()
        {
            return TicketMapper.Instance.Map(this, new WebTicket());
        }


        #endregion

        /// <summary>
        /// Explicit interface member that forwards to the static SetDeliveryAsync with the same
        /// arguments.
        /// </summary>
        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<TicketBusiness>.SetDeliveryAsync(WebDelivery del,
            CancellationToken token, short tryCount, string tranName)
        {
            return SetDeliveryAsync(del, token, tryCount, tranName);
        }

        public static async Task<ReturnedSaveFuncInfo>
            SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            var result = new ReturnedSaveFuncInfo();
            var monitor = new PerfMonitor();
            try
            {
                // The loaded ticket gets its Modified stamp in memory only; the delivery is
                // recorded by the repository's SetDelivery, which runs even when no ticket is
                // found.
                var ticket = await GetAsync(del.Guid);
                if (ticket != null)
                    ticket.Modified = DateTime.Now;
                result.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITicket.SetDelivery(del, token, tryCount, tranName));
            }
            catch (OperationCanceledException e)
            {
                // Cancellation is returned in the result without being logged; other exceptions
                // are also logged.
                result.AddReturnedValue(e);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                result.AddReturnedValue(e);
            }
            finally
            {
                monitor.Dispose();
            }

            return result;
        }
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, CancellationToken token,
            short tryCount = 10, string tranName = "")
        {
            var result = new ReturnedSaveFuncInfo();
            var monitor = new PerfMonitor();
            try
            {
                // Modified is stamped on this instance before the repository records the server's
                // save response.
                Modified = DateTime.Now;
                result.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITicket.SetSaveResult(item, token, tryCount, tranName));
            }
            catch (OperationCanceledException e)
            {
                result.AddReturnedValue(e);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                result.AddReturnedValue(e);
            }
            finally
            {
                monitor.Dispose();
            }

            return result;
        }
        public string LastConversation { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public string FullName
        {
            get
            {
                // Customer info wins whenever CustInfo is not null; the user and part lookups
                // below run only when it is null.
                if(CustInfo!=null)
                    return CustInfo.FullName;
                if (SourceType == TicketTargetEnum.User)
                {
                    // A User source is looked up by Source among the user accounts; no match or a
                    // null account list yields null, not the fallback text.
                    if (Guid.TryParse(Source,out var userGuid))
                    {
                       return UserInformationBusiness.Get().UserAccCompacts?.FirstOrDefault(s => s.Guid == userGuid)?.Username;
                    }
                }

                // A Part source is resolved through its Destination instead, against the same user
                // account list.
                if (SourceType == TicketTargetEnum.Part)
                {
                    if (Guid.TryParse(Destination, out var userGuid))
                    {
                        return UserInformationBusiness.Get().UserAccCompacts?.FirstOrDefault(s => s.Guid == userGuid)?.Username;
                    }
                }

                // Reached when the relevant field is not a GUID or the source type is neither User
                // nor Part.
                return "نا مشخص";
            }
        }

        public static async Task<List<TicketBusiness>> GetAllAsync()
        {
            var res = await ClsCache.StaticCache.CacheRepository.ITicket.GetAllAsync();
            // Newest DateM first; a null repository result gives null rather than an empty list.
            return res?.OrderByDescending(o => o.DateM).ToList();
        }
        public static async Task<List<TicketBusiness>> GetAllByCustomerAsync(string cusGuid)
        {
            var res = await ClsCache.StaticCache.CacheRepository.ITicket.GetAllAsync();
            // Filters all tickets in memory by exact, case-sensitive string equality on Source or
            // Destination, so a GUID written in a different case or format does not match.
            return res?.Where(q=>q.Source == cusGuid || q.Destination == cusGuid).OrderByDescending(o => o.DateM).ToList();
        }
        
        public static Task<TicketBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.ITicket.GetAsync(guid);
        }

        public static async Task<bool> ChangeStatusAsync(Guid guid, TicketStatusEnum ticketst, WebContextHolder context,
            string tranName = "")
        {
            // A transaction is opened and closed here only when the caller passes no name; with a
            // name, the caller owns begin, commit and rollback.
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
            {
                tranName = Guid.NewGuid().ToString();
            }
            var monitor = new PerfMonitor();
            ReturnedSaveFuncInfo saveRes = null;
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                }
                var res = await GetAsync(guid);
                // A missing ticket leaves saveRes null, which leads to a rollback and a false
                // return.
                if (res != null && res.Guid != Guid.Empty)
                {
                    // Status is changed on the loaded object and saved with sendToServer true and
                    // await4Sent false, so the server send starts before the commit in finally.
                    res.TicketStatus = ticketst;
                    // True means the ticket was found and its save and commit succeeded.
                    saveRes = await res.SaveAsync(true, context, "", "", 60000, false, 10, tranName);
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // Rethrows after logging; the finally still runs and rolls back when saveRes is
                // null or has errors.
                throw;
            }
            finally
            {
                monitor.Dispose();
                // The commit result is merged into saveRes before the final return, so a failed
                // commit makes the method return false.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (saveRes == null || saveRes.HasError)
                        await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                    else
                        saveRes.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }
            return saveRes != null && !saveRes.HasError;
        }
        public static Task<List<TicketBusiness>> FullSearchAsync(string value)
        {
            return ClsCache.StaticCache.CacheRepository.ITicket.FullSearchAsync(value);
        }

        static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Saves the whole list in one repository call under one transaction. With an empty
        /// tranname, one is created here and then committed or rolled back according to
        /// res.HasError, and the result of either step is added to res.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<TicketBusiness> list, short tryCount = 10, string tranname = "")
        {
            var res = new ReturnedSaveFuncInfo();
            bool autoTran=string.IsNullOrEmpty(tranname);
            if (autoTran)
            {
                tranname = Guid.NewGuid().ToString();
            }
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranname);
                }

                res.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.ITicket.SaveRangeAsync(list, tryCount, tranname));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                res.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                     // If the database manager is null at this point, the automatic transaction is
                     // neither committed nor rolled back.
                     if (ClsCache.StaticCache?.DatabaseManager != null)
                     {
                         if (res.HasError)
                         {
                             res.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranname));
                         }
                         else
                         {
                             res.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranname));
                         }
                     }
                }
            }
           
            return res;
        }
        /// <summary>
        /// Same transaction pattern as SaveRangeAsync, wrapped around removing every ticket through
        /// the repository.
        /// </summary>
        public static async Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10,string tranname="")
        {
            var res = new ReturnedSaveFuncInfo();
            bool autoTran = string.IsNullOrEmpty(tranname);
            if (autoTran)
            {
                tranname = Guid.NewGuid().ToString();
            }
            try
            {
                if (autoTran)
                {
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranname);
                }
                res.AddReturnedValue(
                        await ClsCache.StaticCache.CacheRepository.ITicket.RemoveAllAsync(tryCount, tranname));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                res.AddReturnedValue(e);
            }
            finally
            {
                if (autoTran)
                {
                     if (ClsCache.StaticCache?.DatabaseManager != null)
                     {
                         if (res.HasError)
                         {
                             res.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranname));
                         }
                         else
                         {
                             res.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranname));
                         }
                     }
                }
            }
            return res;
        }

    
    }
}
