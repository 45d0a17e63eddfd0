/*
 * Business object for an installment record; lookups go straight to
 * StaticCache.CacheRepository.AghsatMRepository, and each synchronous method blocks on its async
 * twin through AsyncContext.Run. The write methods (save, remove, bulk save, delivery and
 * save-result updates) all follow one pattern: when tranName is empty they open their own
 * transaction, then in finally commit or roll back depending on ret.HasError and add that outcome
 * to ret. SaveAsync can also push the saved record to the server through Send2Server, which maps
 * it to WebAghsatAshkhas and sends it through StaticCache.Buffer, one send at a time per instance.
 * ResentNotSents later re-sends every record the repository reports as not sent, with a cap on how
 * many sends run at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using static EntityCache.ClsCache;

namespace EntityCache.Business.Accounting.Aghsat
{
    /// <summary>
    /// The delivery and server-status members used by the client-to-server sync contract sit in the
    /// ISyncFromClient2Server region below the queries and saves.
    /// </summary>
    public class AghsatMBusiness : Serializable<AghsatMBusiness>, IAghsatAshkhas, IHasGuid, ISyncFromClient2Server<AghsatMBusiness>
    {
        #region Properties

        /// <summary>
        /// Per-instance gate held by Send2Server for the whole send, so two sends of the same
        /// object never overlap; both SaveAsync and ResentNotSents reach it.
        /// </summary>
        private SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Replaced on every SaveAsync after the old source is cancelled, so an earlier send of
        /// this same instance that is still running is asked to stop once a newer save starts its
        /// own send.
        /// </summary>
        private CancellationTokenSource _token = new CancellationTokenSource();
        /// <summary>
        /// Static and shared by every instance; only SaveRangeAsync takes it, so bulk saves across
        /// the whole process run one after another.
        /// </summary>
        private static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public int Id2  { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public HesabType HType { get; set; }
        public string Description { get; set; }
        public DateTime DateSarResid { get; set; }
        public DateTime Date { get; set; }
        public Guid UserGuid { get; set; }
        public Guid ReceptionGuid { get; set; }
        public decimal Price { get; set; }
        public decimal ReceptionSum { get; set; }
        public string ReceptionDescription { get; set; }
        public bool Checked { get; set; }
        public int ReceptionId2 { get; set; }
        public string UserName { get; set; }
        public string FullCode { get; set; }
        public string Code { get; set; }
        public string FullName { get; set; }
        public string ReceptionSanadNo { get; set; }
        public string ReceptionDateSh { get; set; }
        public DateTime? ReceptionDateM { get; set; }
        public string DateSh { get; set; }
        public string DateSarResidSh { get; set; }
        public int TypePardakht { get; set; }
        public string Mounth { get; set; }
        public int Count { get; set; }
        public Guid GuidGroup { get; set; }
        public decimal PriceMande { get; set; }
        public decimal PriceSum { get; set; }

        /// <summary>
        /// Looks the reception up again on every read, blocking through the synchronous
        /// ReceptionBusiness.Get; the value is never stored on this object.
        /// </summary>
        public ReceptionBusiness ReceptionSTR => ReceptionBusiness.Get(ReceptionGuid);
        #endregion //Properties

        #region Async Methods

        public static async Task<AghsatMBusiness> GetAsync(Guid guid)
        {
            return await StaticCache.CacheRepository.AghsatMRepository.GetAsync(guid);
        }

        /// <summary>
        /// Blocks the calling thread until the repository query finishes; the other synchronous
        /// wrappers in this class work the same way.
        /// </summary>
        public static AghsatMBusiness Get(Guid guid)
        {
            return AsyncContext.Run(() => GetAsync(guid));
        }

        public static async Task< List<AghsatMBusiness>> GetAllAsync()
        {
            return await StaticCache.CacheRepository.AghsatMRepository.GetAllAsync();
        }

        public static List<AghsatMBusiness> GetAll()
        {
            return AsyncContext.Run(() => GetAllAsync());
        }

        public static async Task<List<AghsatMBusiness>> GetAllAsync(Guid groupGuid)
        {
            return await StaticCache.CacheRepository.AghsatMRepository.GetAllAsync(groupGuid);
        }

        public static List<AghsatMBusiness> GetAll(Guid groupGuid)
        {
            return AsyncContext.Run(() => GetAllAsync(groupGuid));
        }

        public static async Task<AghsatMBusiness> GetByGroupGuidAsync(Guid groupGuid)
        {
            return await StaticCache.CacheRepository.AghsatMRepository.GetByGroupGuidAsync(groupGuid);
        }

        public static AghsatMBusiness GetByGroupGuid(Guid groupGuid)
        {
            return AsyncContext.Run(() => GetByGroupGuidAsync(groupGuid));
        }

        /// <summary>
        /// A caller that passes tranName owns that transaction, and this method neither begins,
        /// commits nor rolls it back; with an empty name a fresh Guid string names a private
        /// transaction.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool SendToServer, short tryCount = 10, string tranName = "")
        {
            bool autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                // On a repository error the method returns at once, but finally still runs and
                // rolls back the private transaction, and no send happens.
                ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatMRepository.SaveAsync(this, tryCount: tryCount, tranName: tranName));
                if (ret.HasError)
                    return ret;

                // Cancelling before replacing signals any send already started from an earlier
                // save of this instance.
                _token?.Cancel();
                _token = new CancellationTokenSource();
                // The send runs while the transaction is still open, before commit. Its returned
                // info is not added to ret, so a failed send does not roll back the local save.
                if (SendToServer)
                    await Send2Server(_token.Token);
            }
            catch (Exception r)
            {
                WebErrorLog.ErrorLogInstance.StartLog(r);
                ret.AddReturnedValue(r);
            }
            finally
            {
                // The null check on DatabaseManager lets finally run without throwing again when
                // the cache was never set up; in that case the transaction is left alone.
                if (autoTran && StaticCache?.DatabaseManager!= null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        public ReturnedSaveFuncInfo Save(bool sendToServer = true, short tryCount = 10, string tranName = "")
        {
            return AsyncContext.Run(() => SaveAsync(sendToServer, tryCount, tranName));
        }

        /// <summary>
        /// Deletes in a fixed order inside one transaction: the linked reception (if any), then the
        /// group named by GuidGroup, then this record. The first error stops the chain, and finally
        /// rolls back what was done.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount = 10, string tranName = "")
        {
            var ret = new ReturnedSaveFuncInfo();
            var autoCommit = string.IsNullOrEmpty(tranName);
            if (autoCommit)
                tranName = Guid.NewGuid().ToString();
            try
            {
                if (autoCommit)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                // A record with no linked reception (Guid.Empty) skips that step, and ret is still
                // free of errors here.
                if (ReceptionGuid != Guid.Empty)
                    ret.AddReturnedValue(await StaticCache.CacheRepository.IReception.RemoveAsync(ReceptionGuid, tryCount, tranName));
                if (ret.HasError)
                    return ret;
                
                // The group is removed unconditionally, even when GuidGroup is Guid.Empty; what
                // the repository does with that value is up to it.
                ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatMGroupRepository.RemoveAsync(GuidGroup, tryCount, tranName));
                if (ret.HasError)
                    return ret;
                
                ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatMRepository.RemoveAsync(Guid, tryCount, tranName));
            }
            catch (Exception r)
            {
                WebErrorLog.ErrorLogInstance.StartLog(r);
                ret.AddReturnedValue(r);
            }
            finally
            {
                // As in SaveAsync, the commit or rollback result is added to ret, so a failed
                // commit is reported to the caller.
                if (autoCommit)
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        public ReturnedSaveFuncInfo Remove(short tryCount = 10, string tranName = "")
        {
            return AsyncContext.Run(() => RemoveAsync(tryCount, tranName));
        }

        public static async Task<int> NextId2Async()
        {
            return await StaticCache.CacheRepository.AghsatMRepository.NextId2Async();
        }

        public static int NextId2()
        {
            return AsyncContext.Run(() => NextId2Async());
        }

        public static async Task<List<AghsatMBusiness>> GetAllNotPayedAsync(Guid hGuid, HesabType hesabType)
        {
            return await StaticCache.CacheRepository.AghsatMRepository.GetAllNotPayedAsync(hGuid, hesabType);
        }

        /// <summary>
        /// Loads every record and filters in memory. A nonzero pardakhtType keeps only matching
        /// TypePardakht, then each search word narrows the list further. Words are combined with
        /// AND, while fields within one word are combined with OR.
        /// </summary>
        public static async Task<List<AghsatMBusiness>> GetAllAsync(string search, short pardakhtType,
            CancellationTokenSource token, bool getStatusFalse = false)
        {
            using var monitor = new PerfMonitor(nameof(GetAllAsync));
            try
            {
                // Null becomes an empty string so SplitString and the later loop need no null
                // checks.
                if (string.IsNullOrEmpty(search))
                    search = "";

                // Checks the caller's source and stops the search early once it is cancelled.
                token.Token.ThrowIfCancellationRequested();
                List<AghsatMBusiness> ret = null;
                // For example, pardakhtType 0 keeps every record, while 2 keeps only records whose
                // TypePardakht is 2.
                if (pardakhtType != 0)
                {
                    ret = (await GetAllAsync()).Where(q => q.TypePardakht == pardakhtType)?.ToList();
                }
                else
                {
                    ret = await GetAllAsync();
                }

                var words = search.SplitString();
                if (words?.Count > 0)
                {
                    foreach (var item in words)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        if (!string.IsNullOrEmpty(item) && item.Trim() != "")
                        {
                            token.Token.ThrowIfCancellationRequested();
                            // Contains here is ordinal and case-sensitive. For the search "ali
                            // 500", a row survives only if some field contains "ali" and some
                            // field, such as the Price text, contains "500".
                            ret = ret.Where(x =>
                                (x.Description?.Contains(item) ?? false) ||
                                (x.Code?.Contains(item) ?? false) ||
                                (x.FullName?.Contains(item) ?? false) ||
                                x.Price.ToString().Contains(item)
                            ).ToList();
                            token.Token.ThrowIfCancellationRequested();
                        }
                        token.Token.ThrowIfCancellationRequested();
                    }
                }

                token.Token.ThrowIfCancellationRequested();
                // DateSarResidSh is a string, so the sort is by text rather than by calendar date.
                ret = ret?.OrderBy(o => o.DateSarResidSh)?.ToList();
                token.Token.ThrowIfCancellationRequested();
                return ret;
            }
            catch (OperationCanceledException)
            {
                // Cancellation yields null, while any other failure is logged and yields an empty
                // list, so callers can tell the two apart.
                return null;
            }
            catch (Exception r)
            {
                WebErrorLog.ErrorLogInstance.StartLog(r);
                return new List<AghsatMBusiness>();
            }
        }

        public static List<AghsatMBusiness> GetAll(string search, short pardakhtType,
            CancellationTokenSource token, bool getStatusFalse = false)
        {
            return AsyncContext.Run(() => GetAllAsync(search, pardakhtType, token, getStatusFalse));
        }
        
        /// <summary>
        /// Bulk save under the process-wide _databaseSemaphore. The release sits in finally after
        /// the commit or rollback, so the next bulk save cannot start until this transaction has
        /// ended.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<AghsatMBusiness> items, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                await _databaseSemaphore.WaitAsync();
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatMRepository.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception r)
            {
                WebErrorLog.ErrorLogInstance.StartLog(r);
                ret.AddReturnedValue(r);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager !=null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                _databaseSemaphore.Release();
            }

            return ret;
        }
        #endregion //Async Methods

        #region ISyncFromClient2Server

        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        /// <summary>
        /// Explicit interface member that forwards to the static version; the delivery update does
        /// not depend on this instance.
        /// </summary>
        Task<ReturnedSaveFuncInfo> ISyncFromClient2Server<AghsatMBusiness>.SetDeliveryAsync(WebDelivery del,
            CancellationToken token, short tryCount, string tranName)
        {
            return SetDeliveryAsync(del, token,  tryCount, tranName);
        }

        /// <summary>
        /// Writes the server's delivery info through the repository. Cancellation is added to ret
        /// without logging, which makes it count as an error so finally rolls back the private
        /// transaction.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatMRepository.SetDelivery(del, token, tryCount, tranName));
            }
            catch(OperationCanceledException ex)
            {
                ret.AddReturnedValue(ex);
            }
            catch (Exception r)
            {
                WebErrorLog.ErrorLogInstance.StartLog(r);
                ret.AddReturnedValue(r);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager!= null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }

        /// <summary>
        /// Same transaction pattern as SetDeliveryAsync, applied to the server's save response.
        /// Only the item argument is used, not this instance's fields.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount = 10, string tranName = "")
        {
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran)
                tranName = Guid.NewGuid().ToString();

            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran)
                    await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                ret.AddReturnedValue(await StaticCache.CacheRepository.AghsatMRepository.SetSaveResult(item, token, tryCount, tranName));
            }
            catch (OperationCanceledException ex)
            {
                ret.AddReturnedValue(ex);
            }
            catch (Exception r)
            {
                WebErrorLog.ErrorLogInstance.StartLog(r);
                ret.AddReturnedValue(r);
            }
            finally
            {
                if (autoTran && StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }

            return ret;
        }

        /// <summary>
        /// Waits for the per-instance semaphore before the try block, then maps this object into a
        /// one-item list and builds the save request from it. The request then goes through
        /// StaticCache.Buffer, and the method waits for the reply. Errors are logged and returned,
        /// not thrown.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> Send2Server(CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();
            var monitor = new PerfMonitor(nameof(Send2Server));
            await _semaphore.WaitAsync();
            try
            {
                var lst = new List<WebAghsatAshkhas>()
                {
                    AghsatMMapper.Instance.Map(this, new WebAghsatAshkhas())
                };
                var data = WebAghsatAshkhas.GenerateSaveRequest(lst, 0);
                // The token is checked only after the request is built, just before the network
                // call; finally still releases the semaphore on this early return.
                if (token.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled();
                ret.AddReturnedValue(await StaticCache.Buffer.SendAndWaitForResponse(data, token));
            }
            catch (Exception r)
            {
                WebErrorLog.ErrorLogInstance.StartLog(r);
                ret.AddReturnedValue(r);
            }
            finally
            {
                // Disposed by hand in finally rather than by using, so the monitor still closes on
                // the early cancellation return.
                monitor.Dispose();
                _semaphore.Release();
            }
            return ret;
        }
        #endregion

        #region Delete/Resend

        /// <summary>
        /// Passes a fixed tryCount of 3 and an empty transaction name straight to the repository,
        /// with no transaction of its own here.
        /// </summary>
        public static async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(List<Guid> eConnectionData)
        {
            return await StaticCache.CacheRepository.AghsatMRepository.DeleteRangeAsync(eConnectionData, 3, "");
        }

        /// <summary>
        /// Checks two tokens: the caller's and the buffer's. When StaticCache.Buffer is null, an
        /// already-cancelled token stands in for the buffer's, so nothing is sent without a buffer.
        /// An OperationCanceledException ends the method with no error in ret.
        /// </summary>
        internal static async Task<ReturnedSaveFuncInfo> ResentNotSents(CancellationToken token)
        {
            var ret = new ReturnedSaveFuncInfo();
            var monitor = new PerfMonitor(nameof(ResentNotSents));
            // Progress marker written as the loop advances and logged with any exception, showing
            // how far the method got.
            var line = 0;
            try
            {
                var bufferToken = StaticCache.Buffer?.CancellationToken ?? new CancellationToken(true);
                if (token.IsCancellationRequested || bufferToken.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled();
                line = 5;
                if (StaticCache.CacheRepository.AghsatMRepository == null)
                    throw new NullReferenceException($"{nameof(ClsCache)}.{nameof(StaticCache)} .{nameof(StaticCache.CacheRepository)}.{nameof(StaticCache.CacheRepository.AghsatMRepository)} is null");
                if (token.IsCancellationRequested || bufferToken.IsCancellationRequested)
                    return ret.AddErrorTokenIsCancelled();
                var list = await StaticCache.CacheRepository.AghsatMRepository.GetAllNotSentAsync();
                line = 6;
                if (list?.Count > 0)
                {
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled();
                    // Throttle for concurrent sends. For example, after the 11th task is added the
                    // count is 11, which is over 10, so the first one to finish is awaited and
                    // dropped, leaving 10 running.
                    var maxParalelTasks = 10;
                    var tasks = new List<Task>();
                    foreach (var item in list)
                    {
                        line = 10;
                        if (token.IsCancellationRequested || bufferToken.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled();
                        line = 13;
                        // Each item runs its own Send2Server with the caller's token, not the
                        // per-instance _token that SaveAsync uses.
                        if (item != null)
                            tasks.Add(item?.Send2Server(token));
                        if (token.IsCancellationRequested)
                            return ret.AddErrorTokenIsCancelled();
                        if (tasks.Count > maxParalelTasks)
                        {
                            // The finished task's result is not read. Send2Server catches its own
                            // exceptions, so per-item send errors never reach ret.
                            tasks.Remove(await Task.WhenAny(tasks));
                        }

                        line = 20;
                    }

                    if (token.IsCancellationRequested || bufferToken.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled();
                    // Waits for the sends still running after the loop; the last check before it
                    // lets cancellation skip this wait.
                    await Task.WhenAll(tasks);
                }

                line = 21;
            }
            catch (OperationCanceledException)
            {

            }
            catch (Exception r)
            {
                // The line marker in the log tells which stage failed, for example 6 after the
                // not-sent list was loaded.
                WebErrorLog.ErrorLogInstance.StartLog(r, $"Line:{line}");
                ret.AddReturnedValue(r);
            }
            finally
            {
                monitor.Dispose();
            }
            return ret;
        }
        #endregion //DeleteResend
    }
}
