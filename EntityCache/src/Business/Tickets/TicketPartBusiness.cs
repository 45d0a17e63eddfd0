/*
 * Holds one ticket part record, persists it in the local cache and uploads it to the server. Reads
 * go through StaticCache.CacheRepository.ITicketPart, and Get and GetAll block on the async
 * versions. Each write method opens its own database transaction when no tranName is given, then
 * commits or rolls it back in finally depending on whether the accumulated result has an error;
 * when a tranName is passed, the caller owns begin and commit. SaveAsync validates, stores, then
 * optionally sends through Send2Server, ResentNotSents pushes unsent records again, and
 * SetDeliveryAsync and SetSaveResultAsync record the server's replies.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Mapping.BusinessMappers.Crm.Ticket;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Tickets
{
    public class TicketPartBusiness : Serializable<WebTicketPart>, ITicketPart, IHasGuid, ISyncFromClient2Server<TicketPartBusiness>
    {
        #region Properties & ...

        /// <summary>
        /// Falls back to 0 while the ticket part repository is null instead of throwing.
        /// </summary>
        public static int DbCount => StaticCache.CacheRepository.ITicketPart?.DbCount ?? 0;

        public string Name { get; set; }
        public Guid ParentGuid { get; set; }
        public string Desc { get; set; }

        public bool Status { get; set; }

        public short Index { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        /// <summary>
        /// Recomputed through ServerSt on every read and excluded from Newtonsoft.Json
        /// serialization.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string SendToServerStatus => ServerSt();

        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Error states append HostRefrenced in parentheses, Delivary appends DeliveryId, Success
        /// and SaveError show only the enum's display text, and Sending returns a fixed string.
        /// </summary>
        public string ServerSt()
        {
            switch (ServerStatus)
            {
                case ServerStatusForClient.Sending:
                    
                    return "در حال ارسال..";
                case ServerStatusForClient.ErrorInSend:
                    return $"{ServerStatusForClient.ErrorInSend.GetDisplay()}({HostRefrenced})";
                case ServerStatusForClient.ErrorInRecieve:
                    return $"{ServerStatusForClient.ErrorInRecieve.GetDisplay()}({HostRefrenced})";
                case ServerStatusForClient.Success:
                    return $"{ServerStatusForClient.Success.GetDisplay()}";
                case ServerStatusForClient.SaveError:
                    return $"{ServerStatusForClient.SaveError.GetDisplay()}";
                case ServerStatusForClient.Delivary:
                    return $"{ServerStatusForClient.Delivary.GetDisplay()}({DeliveryId})";
                // Any value not matched above lands here and has its name appended to a fixed
                // prefix, so an unexpected ServerStatusForClient value yields text instead of an
                // exception.
                default:

                    return $"خطا در تشخیص{ServerStatus}";
            }
        }
        /// <summary>
        /// Blocks the calling thread until GetAsync completes, running it inside a Nito
        /// AsyncContext so its continuations do not depend on the caller's synchronization context.
        /// </summary>
        internal static TicketPartBusiness Get(Guid partGuid)
        {
            return AsyncContext.Run(() => GetAsync(partGuid));
        }
        /// <summary>
        /// Both checks always run, so an object missing both Desc and Name gets two errors in one
        /// result. The PerfMonitor is disposed in finally on every path.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            PerfMonitor monitor = new PerfMonitor(nameof(CheckValidation));
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (string.IsNullOrEmpty(Desc))
                    ret.AddReturnedValue(ReturnedState.Error, "توضیحات نمیتواند خالی باشد");
                if (string.IsNullOrEmpty(Name))
                    ret.AddReturnedValue(ReturnedState.Error, "نام بخش را باید مشخص نمائید");

                return ret;
            }
            catch (Exception ex)
            {
                ret.AddReturnedValue(ReturnedState.Error, ex.Message);
                return ret;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Synchronous wrapper over GetAllAsync that blocks through AsyncContext.Run, like Get.
        /// </summary>
        public static List<TicketPartBusiness> GetAll()
        {
            return AsyncContext.Run(() => GetAllAsync());
        }

        #endregion

        #region Save

        /// <summary>
        /// One-slot lock per instance: concurrent Send2Server calls on the same object run one at a
        /// time, while sends of different instances are not serialized against each other.
        /// </summary>
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Steps run in this order: begin the transaction, validate, save locally, then optionally
        /// send. Early returns on error still reach finally, which rolls back an auto-created
        /// transaction.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool sendToServer, bool await4Send = false, CancellationToken? token = null, short tryCount = 10, string tranName = "")
        {
            ReturnedSaveFuncInfo result = new ReturnedSaveFuncInfo();

            PerfMonitor monitor = new PerfMonitor(nameof(SaveAsync));

            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            try
            {
                // A null token becomes a default CancellationToken, which can never be cancelled,
                // so token.Value below never throws.
                token = token ?? new CancellationToken();
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);


                // Validation errors return before anything is written, so no local save happens
                // for an object without Name or Desc.
                result.AddReturnedValue(CheckValidation());
                if (result.HasError)
                    return result;

                result.AddReturnedValue(await StaticCache.CacheRepository.ITicketPart.SaveAsync(this, tryCount: tryCount, tranName: tranName));
                if (result.HasError)
                    return result;

                // Sending is attempted only while the buffer reports a successful login. With
                // await4Send, the send result is merged into result, so a failed upload makes
                // HasError true and finally rolls back the local save too. Without it, the send
                // runs on the thread pool and its outcome never reaches the returned result.
                if (sendToServer && StaticCache.Buffer.LoginState.Status == EnLoginResult.Success)
                    if (await4Send)
                        result.AddReturnedValue(await Send2Server(token.Value));
                    else
                        _ = Task.Run(() => Send2Server(token.Value));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                result.AddReturnedValue(ex);
            }
            finally
            {
                // The commit or rollback outcome is merged into result as well, so a failed commit
                // turns a successful save into an error result. When StaticCache or its
                // DatabaseManager is null, neither commit nor rollback is called.
                monitor.Dispose();
                if (autoTran)
                    if (StaticCache?.DatabaseManager != null)
                        if (result.HasError)
                            result.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            result.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return result;
        }

        /// <summary>
        /// Saves the whole list through the repository in one transaction, either the caller's or
        /// an auto-created one. Unlike SaveAsync, it does no validation and sends nothing to the
        /// server.
        /// </summary>
        internal static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<TicketPartBusiness> list, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ITicketPart.SaveRangeAsync(list, tryCount: tryCount, tranName: tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                    if (StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }
        /// <summary>
        /// Maps this object to a single WebTicketPart, builds its save packets and waits for the
        /// server's reply through the buffer. The semaphore is acquired before try and released in
        /// finally, so every path after WaitAsync releases it, including the cancellation returns.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> Send2Server(CancellationToken token)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(Send2Server));

            await _semaphore.WaitAsync();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {

                // Cancellation is checked before and after packet generation, so a cancelled token
                // adds an error and skips the network call.
                if (token.IsCancellationRequested)
                    return ret.AddError("token cancelled!");

                List<Packet> packets = WebTicketPart.GenerateSaveRequest(new List<WebTicketPart>() { TicketPartMapper.Instance.Map(this, new WebTicketPart()) }, 0);

                if (token.IsCancellationRequested)
                    return ret.AddError("token cancelled!");

                ret.AddReturnedValue(await StaticCache.Buffer.SendAndWaitForResponse(packets, token));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                monitor.Dispose();
                _semaphore.Release();
            }

            return ret;
        }
        /// <summary>
        /// Loads each record the repository reports as not sent and uploads it with Send2Server,
        /// keeping a bounded number of sends in flight. Each cancellation check returns an error
        /// result at once, without awaiting sends already started.
        /// </summary>
        internal static async Task<ReturnedSaveFuncInfo> ResentNotSents(CancellationToken token)
        {
            PerfMonitor monitor = new PerfMonitor(nameof(ResentNotSents));
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                // A null repository is turned into a NullReferenceException, which the general
                // catch below logs and records.
                if (StaticCache.CacheRepository.ITicketPart == null)
                    throw new NullReferenceException(nameof(StaticCache.CacheRepository.ITicketPart));

                List<TicketPartBusiness> ls = await StaticCache.CacheRepository.ITicketPart.GetAllNotSentAsync();

                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                if (ls?.Count > 0)
                {
                    // The limit is tested with "greater than" after each add, so up to 11 sends
                    // can be pending. When the 11th is added, Count is 11 > 10, one finished task
                    // is awaited and removed, and Count drops back to 10.
                    int maxParalelTasks = 10;
                    List<Task> tasks = new List<Task>();

                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                    foreach (TicketPartBusiness x in ls)
                    {
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                        // Only the Add is guarded by this null check; the limit check below runs
                        // for null entries too.
                        if (x != null)
                            tasks.Add(x.Send2Server(token));

                            // WhenAny yields the first finished task, and removing it frees a
                            // slot.
                            if (tasks.Count > maxParalelTasks)
                            tasks.Remove(await Task.WhenAny(tasks));
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    }

                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");

                    // Waits for the remaining sends. Their individual ReturnedSaveFuncInfo results
                    // are not read, so ret reports cancellation or exceptions here, not per-record
                    // upload failures.
                    await Task.WhenAll(tasks);
                }
            }
            catch (OperationCanceledException ex)
            {

                // Cancellation exceptions are recorded in ret but, unlike other exceptions, not
                // written to the error log.
                ret.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                monitor.Dispose();
            }
            return ret;
        }
        #endregion

        #region Delivery

        /// <summary>
        /// Explicit interface member that forwards to the static SetDeliveryAsync with the same
        /// arguments.
        /// </summary>
        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<TicketPartBusiness>.SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "") => SetDeliveryAsync(del, token, tryCount: tryCount, tranName: tranName);

        /// <summary>
        /// Passes the server's delivery confirmation to the repository, inside the caller's
        /// transaction or an auto-created one that is resolved in finally.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ITicketPart.SetDelivery(del, token, tryCount: tryCount, tranName: tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                    if (StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        /// <summary>
        /// Uses the same transaction pattern as SetDeliveryAsync, handing the server's save
        /// response to the repository.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ITicketPart.SetSaveResult(item, token, tryCount: tryCount, tranName: tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                    if (StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }
        #endregion
        #region Method

        /// <summary>
        /// Returns the repository task without awaiting it. Unlike DbCount, this does not check for
        /// a null repository.
        /// </summary>
        public static Task<List<TicketPartBusiness>> GetAllAsync()
        {
            return StaticCache.CacheRepository.ITicketPart.GetAllAsync();
        }

        public static Task<TicketPartBusiness> GetAsync(Guid guid)
        {
            return StaticCache.CacheRepository.ITicketPart.GetAsync(guid);
        }

        /// <summary>
        /// Clears every ticket part through the repository, using the same begin, commit or
        /// rollback pattern as the save methods.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.ITicketPart.RemoveAllAsync(tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran)
                    if (StaticCache?.DatabaseManager != null)
                        if (ret.HasError)
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        else
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        #endregion
    }
}
