/*
 * Stores description records in the local cache database and sends them to the server. An instance
 * saves or deletes itself inside a named transaction. A save can then send the record through
 * ClsCache.StaticCache.Buffer when login status is Ok. Static methods save or clear many records,
 * read and search them, resend every record the repository returns as not sent, and pass the
 * server's delivery and save-result replies to the same repository. The write and sync methods put
 * results and caught exceptions into a ReturnedSaveFuncInfo instead of throwing them.
 */
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    /// <summary>
    /// One description record; SaveAsync stores the instance itself, and toWebItem maps it into the
    /// form sent to the server.
    /// </summary>
    public class DescBusiness : IDesc, IHasGuid, ISyncFromClient2Server<DescBusiness>
    {
        public static int DbCount { get; }
        /// <summary>
        /// Each SaveAsync cancels this source and replaces it, so a newer save of the same instance
        /// cancels a send that an earlier save started.
        /// </summary>
        private CancellationTokenSource _token = new CancellationTokenSource();

        /// <summary>
        /// Lets only one Send2ServerAsync of this instance run at a time.
        /// </summary>
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1,1);
        /// <summary>
        /// Static, so SaveAsync and SaveRangeAsync of all instances take turns; Delete and
        /// RemoveAllAsync do not wait on it.
        /// </summary>
        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);

        public ServerStatusForClient ServerStatus { get; set; }
        public Guid Guid { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        public string SendToServerStatus => ServerSt();
        /// <summary>
        /// Builds the status text from the enum's display name plus one detail chosen by case. For
        /// example, Failed with DeliveryId 7 gives the display name followed by "(7)".
        /// </summary>
        public string ServerSt()
        {
            switch (ServerStatus)
            {
                // WaitingToSend uses a fixed literal instead of the enum's display name.
                case ServerStatusForClient.WaitingToSend:
                    return "در حال ارسال..";
                case ServerStatusForClient.DeliveredToServerInBuffer:
                    // Both server-buffer states append HostRefrenced in parentheses.
                    return $"{ServerStatus.GetDisplay()}({HostRefrenced})";
                case ServerStatusForClient.DeliveredToServerDbQueue:
                    return $"{ServerStatus.GetDisplay()}({HostRefrenced})";
                case ServerStatusForClient.DeliveredToServerDisposed:
                    return $"{ServerStatus.GetDisplay()}";
                case ServerStatusForClient.Done:
                    return $"{ServerStatus.GetDisplay()}";
                case ServerStatusForClient.Failed:
                    return $"{ServerStatus.GetDisplay()}({DeliveryId})";
                default:
                    // Any other enum value gives a fixed literal followed by the raw enum value.
                    return $"خطا در تشخیص{ServerStatus}";
            }
        }
        public DescSection Section { get; set; }
        public string Description { get; set; }
        public TicketTargetEnum SourceType { get; set; }
        public string Source { get; set; }
        public TicketTargetEnum DestinationType { get; set; }
        public string Destination { get; set; }
        public DateTime Modified { get; set; }

        /// <summary>
        /// Blocking wrapper: AsyncContext.Run runs SaveAsync on a single-threaded context and waits
        /// for it to finish.
        /// </summary>
        public ReturnedSaveFuncInfo Save(bool sendToServer, short tryCount = 10, string tranName = "")
        {
            return AsyncContext.Run(() => SaveAsync(sendToServer, tryCount, tranName));
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool sendToServer, short tryCount = 10,
            string tranName = "")
        {
            // With no transaction name, this method owns the transaction. It begins the
            // transaction under a new GUID name and commits or rolls it back in finally. With a
            // name, the caller owns the transaction and only passes its name on.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Wait before the transaction begins so that two saves never interleave their
                // transactions.
                await _databaseSemaphore.WaitAsync();
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IDesc.SaveAsync(this, tryCount,
                    tranName));
                if (sendToServer && ClsCache.StaticCache.Buffer.LoginState.Status == EnLoginResult.Ok)
                {
                    // Cancel the previous send's token before replacing it. A send still waiting
                    // on _semaphore then sees cancellation once it gets in and returns at once.
                    _token?.Cancel();
                    _token = new CancellationTokenSource();
                    // The send runs while the database lock and transaction are still open. Its
                    // result joins ret before finally decides, so a send error that marks ret as
                    // failed also rolls back the local save.
                    ret.AddReturnedValue(await Send2ServerAsync(_token.Token));
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // The null-conditional guards against a cache torn down while the save was
                // running; without it, finally could throw.
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                _databaseSemaphore.Release();
            }

            return ret;
        }

        /// <summary>
        /// Sends this record as a one-item save request and waits for the server's response on the
        /// given token.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> Send2ServerAsync(CancellationToken token)
        {
            var monitor = new PerfMonitor(nameof(Send2ServerAsync));
            await _semaphore.WaitAsync();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Checked after the wait on _semaphore, because the token may have been cancelled
                // while this call was queued.
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                var packs = WebDesc.GenerateSaveRequest(new List<WebDesc> { toWebItem() }, 0);
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                ret.AddReturnedValue(await ClsCache.StaticCache.Buffer.SendAndWaitForResponse(packs, token));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Disposing the monitor ends its timing, and releasing _semaphore lets the next
                // queued send of this instance start.
                monitor.Dispose();
                _semaphore.Release();
            }

            return ret;
        }

        /// <summary>
        /// Removes the record with this Guid, using the same transaction rule as SaveAsync. It does
        /// not wait on _databaseSemaphore.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> Delete(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IDesc.RemoveAsync(Guid, tryCount,
                    tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }

        /// <summary>
        /// Fetches every record the repository lists as not sent and sends each one, with a bounded
        /// number of sends pending at once. It stops early with a cancellation error whenever the
        /// token is cancelled.
        /// </summary>
        internal static async Task<ReturnedSaveFuncInfo> ResentNotSents(CancellationToken token)
        {
            // A breadcrumb written into the error log, so a failure shows which step it reached.
            var line = 0;
            var monitor = new PerfMonitor(nameof(ResentNotSents));
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                line = 1;
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                if (ClsCache.StaticCache.CacheRepository.IDesc == null)
                    throw new NullReferenceException("IDesc");
                line = 2;
                var items = await ClsCache.StaticCache.CacheRepository.IDesc.GetAllNotSentAsync();
                line = 3;
                if (items?.Count > 0)
                {
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    var maxParalelTasks = 10;
                    List<Task> tasks = new List<Task>();
                    line = 4;
                    foreach (var item in items)
                    {
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                        if (item != null)
                        {
                            tasks.Add(item.Send2ServerAsync(token));
                        }

                        line = 5;
                        // The check runs after each add, so at most 11 sends are pending. For
                        // example, with 25 items, adding the 11th makes the count 11, and the loop
                        // waits for any one to finish and removes it before going on.
                        if (tasks.Count > maxParalelTasks)
                        {
                            tasks.Remove(await Task.WhenAny(tasks));
                        }
                        line = 6;
                    }

                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    // Waits for the sends still pending after the loop.
                    await Task.WhenAll(tasks);
                    line = 7;
                }
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                line = 8;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex,$"line:{line}");
                ret.AddReturnedValue(ex);
            }
            finally
            {
                monitor.Dispose();
            }

            return ret;
        }

        /// <summary>
        /// Explicit interface member that forwards to the static method, so both instance and
        /// static callers share one path.
        /// </summary>
        async System.Threading.Tasks.Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<DescBusiness>.SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName) => await SetDeliveryAsync(del, token, tryCount, tranName);

        public static async System.Threading.Tasks.Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10,
            string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // Gives the repository a fresh transaction name when the caller passes none. No
                // transaction is begun or committed here.
                if (string.IsNullOrEmpty(tranName)) tranName = Guid.NewGuid().ToString();
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IDesc.SetDelivery(del, token, tryCount, tranName));
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation goes into the result without being written to the error log.
                ret.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// Passes the server's save response to the repository with the same naming, cancellation
        /// and logging rules as SetDeliveryAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10,
            string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (string.IsNullOrEmpty(tranName)) tranName = Guid.NewGuid().ToString();
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IDesc.SetSaveResult(item, token, tryCount, tranName));
            }
            catch (OperationCanceledException ex)
            {
                ret.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
        /// <summary>
        /// The cast selects the non-Guid repository's GetAllAsync, and it throws
        /// InvalidCastException if IDesc does not implement that interface.
        /// </summary>
        public static Task<List<DescBusiness>> GetAllAsync()
        {
            return ((INoGuidRepository<DescBusiness>)ClsCache.StaticCache.CacheRepository.IDesc).GetAllAsync();
        }

        public static Task<DescBusiness> GetAsync(Guid guid)
        {
            return ClsCache.StaticCache.CacheRepository.IDesc.GetAsync(guid);
        }

        public static DescBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        /// <summary>
        /// Loads every record, then filters by section in memory.
        /// </summary>
        public static async Task<List<DescBusiness>> GetAllAsync(DescSection Section)
        {
            return (await GetAllAsync()).Where(p => p.Section == Section)?.ToList();
        }

        public static List<DescBusiness> GetAll(string search, DescSection Section, CancellationTokenSource token, bool getStatusFalse = false)
        {
            return AsyncContext.Run(() => GetAllAsync(search, Section, token, getStatusFalse));
        }
        /// <summary>
        /// Searches descriptions. It returns null when the token is cancelled, an empty list on any
        /// other failure, and otherwise the matches sorted by Description.
        /// </summary>
        public static async Task<List<DescBusiness>> GetAllAsync(string search, DescSection Section, CancellationTokenSource token, bool getStatusFalse = false)
        {
            var monitor = new PerfMonitor(nameof(GetAllAsync));
            try
            {
                if (string.IsNullOrEmpty(search))
                    search = "";
                // These calls check the caller's source, so a cancelled search stops and returns
                // null.
                token.Token.ThrowIfCancellationRequested();
                List<DescBusiness> datas = null;
                // A negative section means all sections. Otherwise the section-filtered list is
                // filtered again by the same test, which changes nothing.
                if (Section < 0)
                    datas = await GetAllAsync();
                else
                    datas = await GetAllAsync(Section);
                if (Section >= 0)
                    datas = datas?.Where(p => p.Section == Section).ToList();
                // Breaks the search text into words at the separator characters listed in the
                // literal.
                var words = search.SplitString(" /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،");
                if (words?.Count > 0)
                    foreach (var item in words)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        // Each word narrows the list again, so a record must contain every word.
                        // Contains here is ordinal and case-sensitive. For example, "red box"
                        // keeps only descriptions containing both "red" and "box".
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            // A null Description does not match.
                            datas = datas?.Where(x => x.Description?.Contains(item) == true)?.ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }

                        token.Token.ThrowIfCancellationRequested();
                    }

                token.Token.ThrowIfCancellationRequested();
                // The default string comparer puts null descriptions first.
                if (datas != null)
                    datas = datas.OrderBy(o => o.Description).ToList();
                token.Token.ThrowIfCancellationRequested();
                return datas;
            }
            catch (OperationCanceledException) { return null; }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Other failures, including a null token source, are logged and give an empty list
                // instead of null.
                return new List<DescBusiness>();
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Maps this record into a new WebDesc. It logs and returns null if mapping throws.
        /// </summary>
        public WebDesc toWebItem()
        {
            var monitor = new PerfMonitor(nameof(toWebItem));
            try
            {
                return DescMapper.Instance.Map(this, new WebDesc());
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
        /// Saves the whole list in one transaction and waits on the same static lock as SaveAsync.
        /// It sends nothing to the server.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<DescBusiness> list, short tryCount = 10,
            string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                await _databaseSemaphore.WaitAsync();
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IDesc.SaveRangeAsync(list, tryCount,
                    tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
                _databaseSemaphore.Release();
            }

            return ret;
        }

        /// <summary>
        /// Clears every record through the repository in one transaction. It does not wait on
        /// _databaseSemaphore.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IDesc.RemoveAllAsync(tryCount,
                    tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                if (autoTran && ClsCache.StaticCache?.DatabaseManager != null)
                {
                    if (ret.HasError)
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                }
            }

            return ret;
        }
    }
}
