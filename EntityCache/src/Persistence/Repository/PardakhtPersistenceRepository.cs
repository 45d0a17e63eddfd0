/*
 * Stores Pardakht header rows in SQLite and combines them with five detail repositories (bank,
 * CheckM, CheckSh, Sanad_Det/Enteghal and Naghd), all built on the one connection and context
 * given to the constructor. Writes take the shared Locks.DbSemaphore, write or delete the header,
 * then clear and re-save the detail rows keyed by the header Guid, and retry after a delay while
 * tryCount allows. Reads go through one nested mapper, either into PardakhtBusiness objects whose
 * detail lists come from the detail repositories or into PardakhtReportBusiness objects without
 * details. SetSaveResultAsync and SetDeliveryAsync record server feedback in ServerStatus, IsTemp
 * and the delivery fields, and GetAllNotSentAsync filters on those fields to choose rows to send.
 * Most failures are logged and returned as null, Guid.Empty, 0 or an error result instead of being
 * thrown.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using EntityCache.Mapping;
using EntityCache.Persistence.Repository.Accounting.Details;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace EntityCache.Persistence.Repository
{
    internal class PardakhtPersistenceRepository : IPardakhtRepository
    {
        /// <summary>
        /// One repository per detail kind. Each is built on the same connection and context as this
        /// class and keys its rows by the header Guid, so RemoveAsync, SaveAsync and GetAsync pass
        /// that Guid to each of them.
        /// </summary>
        private PardakhtBankPersistenceRepository pardakhtBankRepo;
        private PardakhtCheckMPersistanceRepository pardakhtCheckMRepo;
        private PardakhtCheckShPersistanceRepository pardakhtCheckShRepo;
        private Sanad_DetPersistanceRepository pardakhtEnteghalShRepo;
        private PardakhtNaghdPersistenceRepository pardakhtNaghdRepo;
        /// <summary>
        /// Set once in the constructor and shared with the detail repositories. Dispose sets it to
        /// null from a background task after starting the close.
        /// </summary>
        protected SQLiteAsyncConnection AsyncConnection { get; set; }
        /// <summary>
        /// Blocks the calling thread until the SQLite count finishes, because AsyncContext.Run
        /// drives the async query to completion on a context of its own.
        /// </summary>
        public int DbCount
        {
            get
            {
                return Nito.AsyncEx.AsyncContext.Run(async () => await AsyncConnection.Table<Pardakht>().CountAsync());
            }
        }
        /// <summary>
        /// The Ignore, XmlIgnore and JsonIgnore attributes keep this flag out of SQLite columns and
        /// out of XML and JSON output.
        /// </summary>
        [Ignore]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Builds the five detail repositories and passes those same instances to the mapper, so
        /// mapping and persistence use one set of repositories. Any exception, including the
        /// ArgumentNullException for a null connection, is logged and not rethrown, so the
        /// constructor still returns an instance.
        /// </summary>
        public PardakhtPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
        {
            try
            {
                if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
                AsyncConnection = asyncConnection ?? throw new ArgumentNullException(nameof(asyncConnection));
                this.Context = context;
                pardakhtBankRepo = new PardakhtBankPersistenceRepository(asyncConnection, context);
                pardakhtCheckMRepo = new PardakhtCheckMPersistanceRepository(asyncConnection, context);
                pardakhtCheckShRepo = new PardakhtCheckShPersistanceRepository(asyncConnection, context);
                pardakhtEnteghalShRepo = new Sanad_DetPersistanceRepository(asyncConnection, context);
                pardakhtNaghdRepo = new PardakhtNaghdPersistenceRepository(asyncConnection, context);
                Mapper = new mapper(pardakhtCheckMRepo, pardakhtCheckShRepo, pardakhtEnteghalShRepo, pardakhtBankRepo, pardakhtNaghdRepo);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        public WebContextHolder Context { get; private set; }
        #region Dispose
        #region IDisposable Support
        /// <summary>
        /// A second call returns at once because IsDisposed is already true. The connection close
        /// runs on Task.Run and is not awaited, so the detail repositories are disposed and nulled
        /// while that close may still be in progress.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;
                if (AsyncConnection != null) Task.Run(() => { AsyncConnection.CloseAsync(); AsyncConnection = null; });
                pardakhtBankRepo.Dispose();
                pardakhtBankRepo = null;
                pardakhtCheckMRepo.Dispose();
                pardakhtCheckMRepo = null;
                pardakhtCheckShRepo.Dispose();
                pardakhtCheckShRepo = null;
                pardakhtEnteghalShRepo.Dispose();
                pardakhtEnteghalShRepo = null;
                pardakhtNaghdRepo.Dispose();
                pardakhtNaghdRepo = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
        #endregion
        #region Local Functions
        /// <summary>
        /// Deletes the header row first and then the detail rows of each kind, in this order: bank,
        /// CheckM, CheckSh, Enteghal, Naghd. The first detail result with HasError is returned as
        /// it is, and the rows deleted before it stay deleted. The finally block releases the
        /// semaphore on every path, including those early returns.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid item, short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            var ret = new ReturnedSaveFuncInfo();
            using (var monitor = new PerfMonitor(nameof(RemoveAsync)))
            {
                try
                {
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        await AsyncConnection.Table<Pardakht>().DeleteAsync(x => x.Guid == item);
                        var r = await pardakhtBankRepo.RemoveAsync(item, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtCheckMRepo.RemoveAsync(item, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtCheckShRepo.RemoveAsync(item, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtEnteghalShRepo.RemoveAsync(item, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtNaghdRepo.RemoveAsync(item, tryCount, tranName);
                        if (r.HasError) return r;
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                }
                catch (ThreadAbortException e)
                {
                    // A thread abort or a cancellation is recorded in the result without a retry
                    // or a log entry.
                    ret.AddReturnedValue(e);
                }
                catch (OperationCanceledException e)
                {
                    ret.AddReturnedValue(e);
                }
                catch (Exception e)
                {
                    // Retries after 1 s only while tryCount is above zero. The error is logged and
                    // recorded only when no retry is left.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // Worked example: tryCount 2 gives attempts at 2, 1 and 0, which is three
                        // in all, about one second apart.
                        return await RemoveAsync(item, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    ret.AddReturnedValue(e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Each filter applies only when its inputs are set. The date range needs both dates. The
        /// sum range needs both bounds non-null and non-zero, so Sum1 = 0 and Sum2 = 500 leaves
        /// sums unfiltered. The description filter needs a non-empty string after FixString. IsSent
        /// is compared with whether HostRefrenced is non-empty, and IsDelivered with DeliveryId
        /// &gt; 0.
        /// </summary>
        public async Task<List<PardakhtReportBusiness>> GetAllAsync(DateTime? date1 = null, DateTime? date2 = null, decimal? Sum1 = null, decimal? Sum2 = null, string description = "", bool? IsSent = null, bool? IsDelivered = null, bool? isTemp = null)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {
                try
                {
                    description = Text.FixString(description);
                    var res = await AsyncConnection.Table<Pardakht>().Where(x => (date1 == null || date2 == null || (x.Date >= date1 && x.Date <= date2))
                  && (Sum1 == null || Sum2 == null || Sum1 == 0 || Sum2 == 0 || (x.Sum >= Sum1 && x.Sum <= Sum2))
                  && (description == "" || x.Description.Contains(description)) && (IsSent == null || IsSent == (x.HostRefrenced != null && x.HostRefrenced != "")) && (IsDelivered == null || IsDelivered == x.DeliveryId > 0)).ToListAsync();
                    // Report objects carry header fields only; no detail repository is queried
                    // here.
                    return MapFromDatabaseToReport.MapList(res);
                }
                catch (ThreadAbortException)
                {
                    // Both a thread abort and any other error return null instead of a list, so
                    // callers must handle null as well as an empty list.
                    return null;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Replaces the whole stored detail set. The header is written with InsertOrReplace, every
        /// existing detail row for the Guid is removed through each repository, and the current
        /// lists are then saved. Steps run in that order and stop at the first HasError result.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(PardakhtBusiness item, short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(SaveAsync)))
            {
                try
                { 
                    // A new Guid is assigned on the item itself before mapping, so the header row,
                    // the detail rows and the caller's object all share the same key.
                    if (item.Guid == Guid.Empty) { item.Guid = Guid.NewGuid(); }
                    var res = MapToDatabase.Map(item);
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        await AsyncConnection.InsertOrReplaceAsync(res  );
                        var r = await pardakhtBankRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtCheckMRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtCheckShRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtEnteghalShRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtNaghdRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        //save new ones 
                        r = await pardakhtBankRepo.SaveAsync(item.Bank.ToList(), item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtCheckMRepo.SaveAsync(item.CheckM.ToList(), item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtCheckShRepo.SaveAsync(item.CheckSh.ToList(), item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtEnteghalShRepo.SaveAsync(item.Enteghal.ToList(), item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await pardakhtNaghdRepo.SaveAsync(item.Naghd.ToList(), item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (ThreadAbortException e)
                {
                    // Unlike RemoveAsync, retries continue while tryCount is zero or above, and a
                    // thread abort is retried too. Worked example: tryCount 1 gives attempts at 1,
                    // 0 and -1, then the error is returned, so three attempts in all.
                    if (tryCount >= 0)
                    {
                        await Task.Delay(1000);
                        return await SaveAsync(item, --tryCount, tranName);
                    }
                    return new ReturnedSaveFuncInfo(e);
                }
                catch (Exception e)
                {
                    if (tryCount >= 0)
                    {
                        await Task.Delay(1000);
                        return await SaveAsync(item, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return new ReturnedSaveFuncInfo(e);
                }
            }
        }

        /// <summary>
        /// Only delegates to GetById2Async, which already returns Guid.Empty when no row matches or
        /// on error.
        /// </summary>
        public async Task<Guid> Id2GuidAsync(int id2)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(Id2GuidAsync)))
            {
                try
                {
                    return (await GetById2Async(id2));
                }
                catch (ThreadAbortException)
                {
                    return Guid.Empty;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Looks up the first header row with this Id2 and returns its Guid, or Guid.Empty when
        /// there is none.
        /// </summary>
        public async Task<Guid> GetById2Async(int id2)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(GetById2Async)))
            {
                try
                {
                    var res = (await AsyncConnection.Table<Pardakht>().FirstOrDefaultAsync(x => x.Id2 == id2));
                    return res?.Guid ?? Guid.Empty;
                }
                catch (ThreadAbortException)
                {
                    return Guid.Empty;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Clears only the Pardakht header table; no detail repository is called here. A thread
        /// abort returns an error result at once. Other errors retry while tryCount is above zero.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(RemoveAllAsync)))
            {
                try
                {
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        await AsyncConnection.DeleteAllAsync<Pardakht>();
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (ThreadAbortException e)
                {
                    return new ReturnedSaveFuncInfo(e);
                }
                catch (Exception e)
                {
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await RemoveAllAsync(--tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return new ReturnedSaveFuncInfo(e);
                }

            }
        }

        /// <summary>
        /// Returns the largest stored Id2, or 0 when the table is empty or the query fails; no
        /// increment is applied here.
        /// </summary>
        public async Task<int> NextId2Async()
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(NextId2Async)))
            {
                try
                {
                    return (await AsyncConnection.Table<Pardakht>().OrderByDescending(x => x.Id2).Take(1)?.FirstOrDefaultAsync())?.Id2 ?? 0;
                }
                catch (ThreadAbortException)
                {
                    return 0; ;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Maps the header row, marks the object Temp, then appends the detail rows of each kind
        /// with one query per detail repository. The line variable records the last step reached,
        /// so the logged error shows how far loading got. Returns null when no row matches, on a
        /// thread abort or on any error.
        /// </summary>
        public async Task<PardakhtBusiness> GetAsync(Guid guid)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(GetAsync)))
            {
                int line = 0;
                try
                {
                    var res = await AsyncConnection.Table<Pardakht>().FirstOrDefaultAsync(x => x.Guid == guid);
                    line = 1;
                    if (res == null) return null;
                    var ret = MapFromDatabase.Map(res);
                    line = 2;
                    ret.ChangeStatus = EntityChangeSt.Temp;

                    ret?.AddRangeToDetList(await pardakhtBankRepo.GetAllAsync(ret.Guid));
                    line = 3;
                    ret?.AddRangeToDetList(await pardakhtCheckMRepo.GetAllAsync(ret.Guid));
                    line = 4;
                    ret?.AddRangeToDetList(await pardakhtCheckShRepo.GetAllAsync(ret.Guid));
                    line = 5;
                    ret?.AddRangeToDetList(await pardakhtNaghdRepo.GetAllAsync(ret.Guid));
                    line = 5;
                    ret?.AddRangeToDetList(await pardakhtEnteghalShRepo.GetAllAsync(ret.Guid));
                    line = 6;
                    return ret;
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, $"The Error Line Has Line : {line}");
                    return null;
                }
            }
        }

        /// <summary>
        /// Applies the server's answer to a saved voucher under the semaphore. When no row has the
        /// Guid, it returns null instead of a ReturnedSaveFuncInfo.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(SetSaveResultAsync)))
            {
                try
                {
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        var pardakht = await AsyncConnection.Table<Pardakht>().Where(x => x.Guid == item.Guid)?.FirstOrDefaultAsync();
                        if (pardakht == null) return null;
                        // HostRefrenced is copied in both cases. GetAllNotSentAsync only picks
                        // rows whose HostRefrenced is empty, so a non-empty value keeps the row
                        // out of the send list.
                        pardakht.HostRefrenced = item.HostRefrenced;
                        // The status set here follows SaveResultStatus. A false result sets
                        // ResendNeeded and leaves IsTemp, so GetAllNotSentAsync sends the voucher
                        // again. A true result sets Saved and clears IsTemp.
                        pardakht.ServerStatus = !item.SaveResultStatus ? ServerStatusForClient.ResendNeeded : ServerStatusForClient.Saved;
                        pardakht.DeliveryMessage = item.Message;
                        pardakht.DeliveryShortMessage = item.Shortmessage;
                        if (item.SaveResultStatus) pardakht.IsTemp = false;
                        await AsyncConnection.InsertOrReplaceAsync(pardakht);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (ThreadAbortException e)
                {
                    return new ReturnedSaveFuncInfo(e);
                }
                catch (Exception e)
                {
                    // The retry delay uses the token, so a cancellation during the wait throws out
                    // of this method instead of becoming an error result. Retries continue while
                    // tryCount is zero or above.
                    if (tryCount >= 0)
                    {
                        await Task.Delay(1000, token);
                        return await SetSaveResultAsync(item, token, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return new ReturnedSaveFuncInfo(e);
                }
            }
        }

        /// <summary>
        /// Records the server's delivery result for one header row. The token is checked before the
        /// lock is taken, again after it is acquired, and once more just before the write. Only the
        /// first check returns outside the inner try, so it never releases a semaphore it did not
        /// take.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            var ret = new ReturnedSaveFuncInfo();
            using (var monitor = new PerfMonitor(nameof(SetDeliveryAsync)))
            {
                try
                {
                    if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                        var fd = await AsyncConnection.Table<Pardakht>().Where(x => x.Guid == del.Guid)?.FirstOrDefaultAsync();
                        // A missing row returns null, not ret.
                        if (fd == null) return null;

                        // A successful delivery becomes Confirmed when the server reference is
                        // already stored and DeliveredAndNotSentYet when HostRefrenced is still
                        // empty. A failed delivery becomes DeliveredFailed.
                        if (del.DeliveryStatus)
                        {
                            fd.ServerStatus = string.IsNullOrEmpty(fd.HostRefrenced) ? ServerStatusForClient.DeliveredAndNotSentYet : ServerStatusForClient.Confirmed;
                        }
                        else
                        {
                            fd.ServerStatus = ServerStatusForClient.DeliveredFailed;
                        }
                        fd.DeliveryStatus = del.DeliveryStatus;
                        // DeliveryDate is set to the local time of this call, not to a time taken
                        // from the server message.
                        fd.DeliveryDate = DateTime.Now;
                        fd.DeliveryId = del.DeliveryId;
                        fd.DeliveryMessage = del.Message;
                        fd.DeliveryShortMessage = del.ShortMessage;
                        // A failed delivery marks the row temporary. GetAllNotSentAsync requires
                        // IsTemp to be false, so the row stays out of the send list until IsTemp
                        // is cleared again.
                        if (!del.DeliveryStatus) fd.IsTemp = true;
                        if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                        await AsyncConnection.InsertOrReplaceAsync(fd);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                }
                catch (OperationCanceledException e)
                {
                    ret.AddReturnedValue(e);
                }
                catch (ThreadAbortException e)
                {
                    ret.AddReturnedValue(e);
                }
                catch (Exception e)
                {
                    // The counter is decremented before the delay, so the waits shrink. Worked
                    // example: tryCount 3 waits 2 s, then 1 s, then 0 s, giving four attempts
                    // before the error is logged.
                    if (tryCount > 0)
                    {
                        --tryCount;
                        await Task.Delay(tryCount * 1000);
                        return await SetDeliveryAsync(del, token, tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    ret.AddReturnedValue(e);
                }
            }
            return ret;
        }

        /// <summary>
        /// Picks header rows in Normal, ResendNeeded or DeliveredFailed status that have no server
        /// reference and are not temporary. For each one whose customer passes CustomerIsSend, it
        /// loads the full object through GetAsync, which costs one header query plus five detail
        /// queries per row. Returns null on error.
        /// </summary>
        public async Task<List<PardakhtBusiness>> GetAllNotSentAsync()
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            int line = 0;
            using (var monitor = new PerfMonitor(nameof(GetAllNotSentAsync)))
            {
                try
                {
                    line = 1;
                    var ret = new List<PardakhtBusiness>();
                    var res2 = await AsyncConnection.Table<Pardakht>().Where(e => (e.ServerStatus == ServerStatusForClient.DeliveredFailed || e.ServerStatus == ServerStatusForClient.Normal || e.ServerStatus == ServerStatusForClient.ResendNeeded) && (e.HostRefrenced == null || e.HostRefrenced == "") && e.IsTemp == false).ToListAsync();
                    line = 2;
                    if (res2?.Count > 0)
                        foreach (var item2 in res2)
                        {
                            if (item2 != null && await CustomerIsSend(item2.TafsilGuid))
                            {
                                ret.Add(await GetAsync(item2.Guid));
                            }
                        };
                    line = 3;
                    return ret;
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, $"Error Line Has {line}");
                    return null;
                }
            }
        }

        /// <summary>
        /// Checks the customer row found by the payment's TafsilGuid. It returns true when there is
        /// no such customer, when the customer is Confirmed or DeliveredAndNotSentYet, and also
        /// when the lookup fails. Only a customer found in any other status makes it return false,
        /// which holds that payment back from GetAllNotSentAsync.
        /// </summary>
        public async Task<bool> CustomerIsSend(Guid guid)
        {
            try
            {
                if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
                var customer = await AsyncConnection.Table<Customer>().FirstOrDefaultAsync(p => p.Guid == guid);
                if (customer == null) return true;
                if (customer.ServerStatus != ServerStatusForClient.Confirmed && customer.ServerStatus != ServerStatusForClient.DeliveredAndNotSentYet) { return false; }
                return true;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return true;
            }
        }

        /// <summary>
        /// Reads one header row into a report object without loading details. Unlike the other
        /// reads, a thread abort is not caught separately, so it is logged like any other error and
        /// returns null.
        /// </summary>
        public async Task<PardakhtReportBusiness> GetReportAsync(Guid guid)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(GetReportAsync)))
            {
                try
                {
                    var res = await AsyncConnection.Table<Pardakht>().FirstOrDefaultAsync(x => x.Guid == guid);
                    if (res == null) return null;
                    return MapFromDatabaseToReport.Map(res);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// With no cache kept here, reading from the database and reading through GetAsync are the
        /// same call.
        /// </summary>
        public Task<PardakhtBusiness> GetFromDbAsync(Guid guid)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            return GetAsync(guid);
        }

        #endregion

        #region Mapper
        /// <summary>
        /// One instance serves all three mapping directions. MapToDatabase, MapFromDatabase and
        /// MapFromDatabaseToReport all return it, and the Map overload is chosen by the interface
        /// the caller uses. Detail lists are mapped through the detail repositories' own mappers.
        /// </summary>
        private class mapper : IItemMapper<PardakhtBusiness, Pardakht>, IItemMapper<Pardakht, PardakhtBusiness>, IItemMapper<Pardakht, PardakhtReportBusiness>
        {
            private PardakhtBankPersistenceRepository _pardakhtBankRepo;
            private PardakhtCheckMPersistanceRepository _pardakhtCheckMRepo;
            private PardakhtCheckShPersistanceRepository _pardakhtCheckShRepo;
            private Sanad_DetPersistanceRepository _pardakhtEnteghalShRepo;
            private PardakhtNaghdPersistenceRepository _pardakhtNaghdRepo;
            public mapper(PardakhtCheckMPersistanceRepository pardakhtCheckMRepo, PardakhtCheckShPersistanceRepository pardakhtCheckShRepo, Sanad_DetPersistanceRepository pardakhtEnteghalRepo, PardakhtBankPersistenceRepository pardakhtbankRepo, PardakhtNaghdPersistenceRepository pardakhtNaghRepo)
            {
                _pardakhtCheckShRepo = pardakhtCheckShRepo;
                _pardakhtEnteghalShRepo = pardakhtEnteghalRepo;
                _pardakhtBankRepo = pardakhtbankRepo;
                _pardakhtCheckMRepo = pardakhtCheckMRepo;
                _pardakhtNaghdRepo = pardakhtNaghRepo;
            }

            /// <summary>
            /// Copies header fields, including FullName and the Sum fields, and maps each detail
            /// list into the destination's existing list. A null source returns null. On an
            /// exception the error is logged and the partly filled destination is still returned.
            /// </summary>
            public Pardakht Map(PardakhtBusiness source, Pardakht destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new Pardakht();
                    destination.AndroidIme = source.AndroidIme;
                    destination.FullName = source.FullName;
                    destination.CpuSerial = source.CpuSerial;
                    destination.Date = source.Date;
                    destination.DateSabt = source.DateSabt;
                    destination.Description = source.Description;
                    destination.HddSerial = source.HddSerial;
                    destination.Id2 = source.Id2;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.UserGuid = source.UserGuid;
                    destination.Ip = source.Ip;
                    destination.IsRead = source.IsRead;
                    destination.LkSerial = source.LkSerial;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.SanadNo = source.SanadNo;
                    destination.SanadSt = source.SanadSt;
                    destination.Sum = source.Sum;
                    destination.SumCheckM = source.SumCheckM;
                    destination.SumCheckSh = source.SumCheckSh;
                    destination.SumEnteghal = source.SumEnteghal;
                    destination.SumBank = source.SumBank;
                    destination.SumNaghd = source.SumNaghd;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.AfterAccount = source.AfterAccount;
                    destination.BeforeAccount = source.BeforeAccount;
                    destination.IsTemp = source.IsTemp;
                    //Details
                    destination.Bank = _pardakhtBankRepo.MapToDatabase.MapList(source.Bank, destination.Bank.ToList());
                    destination.CheckM = _pardakhtCheckMRepo.MapToDatabase.MapList(source.CheckM, destination.CheckM.ToList());
                    destination.CheckSh = _pardakhtCheckShRepo.MapToDatabase.MapList(source.CheckSh, destination.CheckSh.ToList());
                    destination.Naghd = _pardakhtNaghdRepo.MapToDatabase.MapList(source.Naghd, destination.Naghd.ToList());
                    destination.Enteghal = _pardakhtEnteghalShRepo.MapToDatabase.MapList(source.Enteghal, destination.Enteghal.ToList());
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryStatus = source.DeliveryStatus;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                return destination;
            }

            /// <summary>
            /// Does not copy FullName or any Sum field, unlike the mapping to the database. Each
            /// detail list is mapped from the row and appended to the business object through
            /// AddRangeToDetList. As in the other direction, an exception is logged and the partly
            /// filled object is returned.
            /// </summary>
            public PardakhtBusiness Map(Pardakht source, PardakhtBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new PardakhtBusiness();
                    destination.AndroidIme = source.AndroidIme;
                    destination.CpuSerial = source.CpuSerial;
                    destination.Date = source.Date;
                    destination.DateSabt = source.DateSabt;
                    destination.Description = source.Description;
                    destination.HddSerial = source.HddSerial;
                    destination.Id2 = source.Id2;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryStatus = source.DeliveryStatus;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.UserGuid = source.UserGuid;
                    destination.Ip = source.Ip;
                    destination.IsRead = source.IsRead;
                    destination.LkSerial = source.LkSerial;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.SanadNo = source.SanadNo;
                    destination.SanadSt = source.SanadSt;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.AfterAccount = source.AfterAccount;
                    destination.BeforeAccount = source.BeforeAccount;
                    destination.IsTemp = source.IsTemp;
                    //Details
                    var checkMList = _pardakhtCheckMRepo.MapFromDatabase.MapList(source.CheckM, destination.CheckM.ToList());
                    destination.AddRangeToDetList(checkMList);
                    var checkShList = _pardakhtCheckShRepo.MapFromDatabase.MapList(source.CheckSh, destination.CheckSh.ToList());
                    destination.AddRangeToDetList(checkShList);
                    var naghdList = _pardakhtNaghdRepo.MapFromDatabase.MapList(source.Naghd, destination.Naghd.ToList());
                    destination.AddRangeToDetList(naghdList);
                    var bankList = _pardakhtBankRepo.MapFromDatabase.MapList(source.Bank, destination.Bank.ToList());
                    destination.AddRangeToDetList(bankList);
                    var enteghalList = _pardakhtEnteghalShRepo.MapFromDatabase.MapList(source.Enteghal, destination.Enteghal.ToList());
                    destination.AddRangeToDetList(enteghalList); 
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                return destination;
            }

            /// <summary>
            /// Copies header fields for reports, including DateSh, FullName and all Sum fields, but
            /// no detail lists. Errors are logged and the partly filled report is returned.
            /// </summary>
            public PardakhtReportBusiness Map(Pardakht source, PardakhtReportBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new PardakhtReportBusiness();
                    destination.AndroidIme = source.AndroidIme;
                    destination.FullName = source.FullName;
                    destination.CpuSerial = source.CpuSerial;
                    destination.Date = source.Date;
                    destination.DateSabt = source.DateSabt;
                    destination.DateSh = source.DateSh;
                    destination.Description = source.Description;
                    destination.HddSerial = source.HddSerial;
                    destination.Id2 = source.Id2;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.UserGuid = source.UserGuid;
                    destination.Ip = source.Ip;
                    destination.IsRead = source.IsRead;
                    destination.LkSerial = source.LkSerial;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.SanadNo = source.SanadNo;
                    destination.SanadSt = source.SanadSt;

                    destination.Sum = source.Sum;
                    destination.SumCheckM = source.SumCheckM;
                    destination.SumCheckSh = source.SumCheckSh;
                    destination.SumEnteghal = source.SumEnteghal;
                    destination.SumBank = source.SumBank;
                    destination.SumNaghd = source.SumNaghd;

                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.AfterAccount = source.AfterAccount;
                    destination.BeforeAccount = source.BeforeAccount;
                    destination.IsTemp = source.IsTemp;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryStatus = source.DeliveryStatus;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                return destination;
            }
            /// <summary>
            /// The three MapList overloads pass this instance to MapperUtilities.MapList, so each
            /// element goes through the matching Map overload above.
            /// </summary>
            public List<Pardakht> MapList(IEnumerable<PardakhtBusiness> source, List<Pardakht> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<PardakhtBusiness> MapList(IEnumerable<Pardakht> source, List<PardakhtBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<PardakhtReportBusiness> MapList(IEnumerable<Pardakht> source, List<PardakhtReportBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        public IItemMapper<Pardakht, PardakhtReportBusiness> MapFromDatabaseToReport => Mapper;
        public IItemMapper<Pardakht, PardakhtBusiness> MapFromDatabase => Mapper;
        public IItemMapper<PardakhtBusiness, Pardakht> MapToDatabase => Mapper;
        /// <summary>
        /// Set only in the constructor. If construction failed before this point, the three mapping
        /// properties above return null.
        /// </summary>
        private mapper Mapper { get; set; }
        #endregion

        /// <summary>
        /// This store keeps no cache of its own, so the cache calls do nothing.
        /// </summary>
        public Task Add2CacheAsync(PardakhtBusiness item) => Task.CompletedTask;
        public Task ClearCachedItemAsync(Guid guid) => Task.CompletedTask;
        public Task ClearCachedAsync() => Task.CompletedTask;

        /// <summary>
        /// Reports of the rows the server has (or has not) confirmed delivering.
        /// </summary>
        public List<PardakhtReportBusiness> GetAllByDeliveryStatus(bool isDelivered)
        {
            // Blocks the calling thread until the async query completes, through AsyncContext.Run.
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllByDeliveryStatusAsync(isDelivered));
        }

        /// <summary>
        /// A row counts as delivered when DeliveryId is greater than zero. There is no dispose
        /// check and no try/catch here, so database errors reach the caller.
        /// </summary>
        public async Task<List<PardakhtReportBusiness>> GetAllByDeliveryStatusAsync(bool isDelivered)
        {
            return MapFromDatabaseToReport.MapList(await AsyncConnection.Table<Pardakht>().Where(x => (x.DeliveryId > 0) == isDelivered).ToListAsync());
        }
    }
}
