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
    /// <summary>
    /// Local store for receipt vouchers (Reception) and their bank (havale), cheque, cash and
    /// transfer lines. Every write goes through the shared Locks.DbSemaphore, so only one write
    /// runs at a time. Reads query the connection without taking that lock. Most methods log
    /// failures and return null, Guid.Empty or 0 rather than throw. Only a call made after Dispose
    /// throws.
    /// </summary>
    internal class ReceptionPersistenceRepository : IReceptionRepository
    {
        private ReceptionHavalePersistenceRepository receptionBankRepo;
        private ReceptionCheckPersistenceRepository receptionCheckRepo;
                private Sanad_DetPersistanceRepository receptionEnteghalShRepo;
        private ReceptionNaghdPersistenceRepository receptionNaghdRepo;
        protected SQLiteAsyncConnection AsyncConnection { get; set; }
        public int DbCount
        {
            get
            {
                // Blocks the calling thread until the count query ends, using Nito AsyncContext.
                return Nito.AsyncEx.AsyncContext.Run(async () => await AsyncConnection.Table<Reception>().CountAsync());
            }
        }
        [Ignore]
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        public ReceptionPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
        {
            try
            {
                // A new instance is never disposed, so this check never throws here.
                if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
                AsyncConnection = asyncConnection ?? throw new ArgumentNullException(nameof(asyncConnection));
                this.Context = context;
                receptionBankRepo = new ReceptionHavalePersistenceRepository(asyncConnection, context);
                receptionCheckRepo = new ReceptionCheckPersistenceRepository(asyncConnection, context);
                receptionEnteghalShRepo = new Sanad_DetPersistanceRepository(asyncConnection, context);
                receptionNaghdRepo = new ReceptionNaghdPersistenceRepository(asyncConnection, context);
                // One mapper instance holds the child repositories, because detail lines are
                // mapped through their mappers.
                Mapper = new mapper(receptionCheckRepo, receptionEnteghalShRepo, receptionBankRepo, receptionNaghdRepo);
            }
            catch (Exception ex)
            {
                // A failure here is logged only, so the object can be left partly built, with a
                // null connection or null child repositories.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        public WebContextHolder Context { get; private set; }
        #region Dispose
        #region IDisposable Support
        public void Dispose()
        {
            try
            {
                // A second call does nothing.
                if (IsDisposed) return;
                IsDisposed = true;
                // The connection is closed on a background task that is not awaited, so Dispose
                // returns before the close ends.
                if (AsyncConnection != null) Task.Run(() => { AsyncConnection.CloseAsync(); AsyncConnection = null; });
                receptionBankRepo.Dispose();
                receptionBankRepo = null;
                receptionCheckRepo.Dispose();
                receptionCheckRepo = null;
                receptionEnteghalShRepo.Dispose();
                receptionEnteghalShRepo = null;
                receptionNaghdRepo.Dispose();
                receptionNaghdRepo = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
        #endregion
        #region Local Functions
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
                        // The parent row is deleted first, then each kind of detail line by the
                        // same Guid. The first failing kind stops the chain.
                        await Locks.DbSemaphore.WaitAsync();
                        await AsyncConnection.Table<Reception>().DeleteAsync(x => x.Guid == item);
                        var r = await receptionBankRepo.RemoveAsync(item, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await receptionCheckRepo.RemoveAsync(item, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await receptionEnteghalShRepo.RemoveAsync(item, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await receptionNaghdRepo.RemoveAsync(item, tryCount, tranName);
                        if (r.HasError) return r;
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                }
                catch (ThreadAbortException e)
                {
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
                        return await RemoveAsync(item, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    ret.AddReturnedValue(e);
                }
            }
            return ret;
        }

        public async Task<List<ReceptionReportBusiness>> GetAllAsync(DateTime? minDate = null, DateTime? maxDate = null,
                                           bool? isdelivered = null,
                                           bool? isSent = null, string description = "", bool? isTemp = null, string CusFullName = null, decimal? StartSum = null, decimal? EndSum = null, DependencyType? DependencyType = null)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {
                try
                {
                    description = Text.FixString(description ?? "");
                    CusFullName = Text.FixString(CusFullName ?? "");
                    var res = await AsyncConnection.Table<Reception>().Where(x => (minDate == null || x.Date >= minDate) && (maxDate == null || x.Date <= maxDate)
                  && (StartSum == null || x.Sum >= StartSum) && (EndSum == null || x.Sum <= EndSum)
                  && (description == "" || x.Description.Contains(description)) && (CusFullName == "" || x.FullName.Contains(CusFullName))
                  && (isSent == null || isSent == (x.HostRefrenced != null && x.HostRefrenced != "")) && (isdelivered == null || isdelivered == x.DeliveryId > 0)
                  && (isTemp == null || isTemp == x.IsTemp) && (DependencyType == null || x.DependencyType == DependencyType)).ToListAsync();
                    return MapFromDatabaseToReport.MapList(res);
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        public Task<Guid> Id2ToGuidAsync(int id2)
        {
            return Id2GuidAsync(id2);
        }

        /// <summary>
        /// This store keeps no cache of its own, so the cache calls do nothing.
        /// </summary>
        public Task Add2CacheAsync(ReceptionBusiness item) => Task.CompletedTask;
        public Task ClearCachedItemAsync(Guid guid) => Task.CompletedTask;
        public Task ClearCachedAsync() => Task.CompletedTask;

        public async Task<ReturnedSaveFuncInfo> SaveAsync(ReceptionBusiness item, short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(SaveAsync)))
            {
                try
                { 
                    // The Guid is assigned before mapping and before the detail lines are saved.
                    // This keeps the parent row and its lines keyed to the same value.
                    if (item.Guid == Guid.Empty) { item.Guid = Guid.NewGuid(); }
                    var res = MapToDatabase.Map(item);
                    try
                    {
                        // The parent upsert, the detail deletes and the detail inserts all run
                        // under one hold of the semaphore.
                        await Locks.DbSemaphore.WaitAsync();
                        await AsyncConnection.InsertOrReplaceAsync(res  );
                        // Every stored detail line of this voucher is deleted before the current
                        // lines are inserted. Without this, lines removed or replaced in the edit
                        // would stay in the store.
                        var r = await receptionBankRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await receptionCheckRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await receptionEnteghalShRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await receptionNaghdRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        //save new ones 
                        r = await receptionBankRepo.SaveAsync(item.ListBank.ToList(), item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await receptionCheckRepo.SaveAsync(item.ListCheck.ToList(), item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await receptionEnteghalShRepo.SaveAsync(item.ListEnteghal.ToList(), item.Guid, tryCount, tranName);
                        if (r.HasError) return r;
                        r = await receptionNaghdRepo.SaveAsync(item.ListNaghd.ToList(), item.Guid, tryCount, tranName);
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
                    // Same rule as the general catch below: retries while tryCount is zero or
                    // more, waiting 1 s each time. Here a ThreadAbortException also leads to a
                    // retry.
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

        public async Task<Guid> GetById2Async(int id2)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(GetById2Async)))
            {
                try
                {
                    var res = (await AsyncConnection.Table<Reception>().FirstOrDefaultAsync(x => x.Id2 == id2));
                    // An unknown Id2 gives Guid.Empty.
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
                        // Deletes only Reception rows. Detail tables are not touched here.
                        await AsyncConnection.DeleteAllAsync<Reception>();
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
                    // Retries after 1 s only while tryCount is above zero. The error is still
                    // logged and returned.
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

        public async Task<int> NextId2Async()
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(NextId2Async)))
            {
                try
                {
                    // Returns the largest stored Id2, or 0 when the table is empty.
                    return (await AsyncConnection.Table<Reception>().OrderByDescending(x => x.Id2).Take(1)?.FirstOrDefaultAsync())?.Id2 ?? 0;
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

        public async Task<ReceptionBusiness> GetAsync(Guid guid)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(GetAsync)))
            {
                // The step counter is written into the error log to show how far loading got
                // before a failure.
                int line = 0;
                try
                {
                    var res = await AsyncConnection.Table<Reception>().FirstOrDefaultAsync(x => x.Guid == guid);
                    line = 1;
                    if (res == null) return null;
                    var ret = MapFromDatabase.Map(res);
                    line = 2;
                    // A voucher loaded from the store is marked with the Temp change status.
                    ret.ChangeStatus = EntityChangeSt.Temp;

                    // Detail lines are loaded from their own tables and appended to the mapped
                    // voucher.
                    ret?.AddRangeToDetList(await receptionBankRepo.GetAllAsync(ret.Guid));
                    line = 3;
                    ret?.AddRangeToDetList(await receptionCheckRepo.GetAllAsync(ret.Guid));
                    line = 4;
                    line = 5;
                    ret?.AddRangeToDetList(await receptionNaghdRepo.GetAllAsync(ret.Guid));
                    line = 5;
                    ret?.AddRangeToDetList(await receptionEnteghalShRepo.GetAllAsync(ret.Guid));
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
                        var reception = await AsyncConnection.Table<Reception>().Where(x => x.Guid == item.Guid)?.FirstOrDefaultAsync();
                        // A voucher that is not found returns null, not a result object.
                        if (reception == null) return null;
                        reception.HostRefrenced = item.HostRefrenced;
                        // The status set here follows SaveResultStatus. A false result sets
                        // ResendNeeded and leaves IsTemp, so GetAllNotSentAsync sends the voucher
                        // again. A true result sets Saved and clears IsTemp.
                        reception.ServerStatus = !item.SaveResultStatus ? ServerStatusForClient.ResendNeeded : ServerStatusForClient.Saved;
                        reception.DeliveryMessage = item.Message;
                        reception.DeliveryShortMessage = item.Shortmessage;
                        if (item.SaveResultStatus) reception.IsTemp = false;
                        await AsyncConnection.InsertOrReplaceAsync(reception);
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
                    // Retries while tryCount is at least zero, so it retries once more than the
                    // count. Example: tryCount 2 gives retries at 1, 0 and -1, which is four
                    // attempts in all. The delay uses the token, so cancelling stops the retry
                    // chain with OperationCanceledException.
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

        public async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            var ret = new ReturnedSaveFuncInfo();
            using (var monitor = new PerfMonitor(nameof(SetDeliveryAsync)))
            {
                try
                {
                    // Cancellation is checked three times: before waiting for the lock, after
                    // getting it, and just before the write. A cancelled token returns an error
                    // result without writing.
                    if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        if (token.IsCancellationRequested) return ret.AddErrorTokenIsCancelled("token is Cancelled!");
                        var fd = await AsyncConnection.Table<Reception>().Where(x => x.Guid == del.Guid)?.FirstOrDefaultAsync();
                        // An unknown Guid returns null, not a ReturnedSaveFuncInfo. Callers must
                        // handle null.
                        if (fd == null) return null;

                        if (del.DeliveryStatus)
                        {
                            // On a successful delivery the new status depends on the server
                            // reference. With no reference yet the voucher becomes
                            // DeliveredAndNotSentYet. With a reference it becomes Confirmed.
                            fd.ServerStatus = string.IsNullOrEmpty(fd.HostRefrenced) ? ServerStatusForClient.DeliveredAndNotSentYet : ServerStatusForClient.Confirmed;
                        }
                        else
                        {
                            fd.ServerStatus = ServerStatusForClient.DeliveredFailed;
                        }
                        fd.DeliveryStatus = del.DeliveryStatus;
                        fd.DeliveryDate = DateTime.Now;
                        fd.DeliveryId = del.DeliveryId;
                        fd.DeliveryMessage = del.Message;
                        fd.DeliveryShortMessage = del.ShortMessage;
                        // A failed delivery marks the voucher temporary, which keeps it out of
                        // GetAllNotSentAsync.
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
                    // Retries only while tryCount is above zero. The count is lowered before the
                    // wait, and the wait grows with the count left. Example: tryCount 3 waits 2000
                    // ms and retries with 2, then waits 1000 ms and retries with 1, then waits 0
                    // ms and retries with 0. That last call does not retry again.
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

        public async Task<List<ReceptionBusiness>> GetAllNotSentAsync()
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            int line = 0;
            using (var monitor = new PerfMonitor(nameof(GetAllNotSentAsync)))
            {
                try
                {
                    line = 1;
                    var ret = new List<ReceptionBusiness>();
                    // A voucher counts as not sent only when all three of these hold. Its status
                    // is DeliveredFailed, Normal or ResendNeeded. It has no server reference,
                    // either null or "". It is not temporary. A failed delivery sets IsTemp, so it
                    // keeps the voucher out of this list.
                    var res2 = await AsyncConnection.Table<Reception>().Where(e => (e.ServerStatus == ServerStatusForClient.DeliveredFailed || e.ServerStatus == ServerStatusForClient.Normal || e.ServerStatus == ServerStatusForClient.ResendNeeded) && (e.HostRefrenced == null || e.HostRefrenced == "") && e.IsTemp == false).ToListAsync();
                    line = 2;
                    if (res2?.Count > 0)
                        foreach (var item2 in res2)
                        {
                            // Null rows are skipped. A voucher is returned only if its customer
                            // (TafsilGuid) passes CustomerIsSend. Each match is reloaded through
                            // GetAsync so that its detail lines come with it.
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
        /// Decides whether vouchers for the customer with this Guid may be listed for sending.
        /// </summary>
        public async Task<bool> CustomerIsSend(Guid guid)
        {
            try
            {
                if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
                var customer = await AsyncConnection.Table<Customer>().FirstOrDefaultAsync(p => p.Guid == guid);
                // A customer missing from the local table does not block the voucher. A lookup
                // error does not block it either, because the catch also returns true.
                if (customer == null) return true;
                // A customer that exists blocks its vouchers unless its status is Confirmed or
                // DeliveredAndNotSentYet.
                if (customer.ServerStatus != ServerStatusForClient.Confirmed && customer.ServerStatus != ServerStatusForClient.DeliveredAndNotSentYet) { return false; }
                return true;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return true;
            }
        }

        public async Task<ReceptionReportBusiness> GetReportAsync(Guid guid)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using (var monitor = new PerfMonitor(nameof(GetReportAsync)))
            {
                try
                {
                    var res = await AsyncConnection.Table<Reception>().FirstOrDefaultAsync(x => x.Guid == guid);
                    // Report rows carry totals and delivery fields only, with no detail lines.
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
        /// Same as GetAsync, including the detail lines.
        /// </summary>
        public Task<ReceptionBusiness> GetFromDbAsync(Guid guid)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            return GetAsync(guid);
        }

        #endregion

        #region Mapper
        /// <summary>
        /// One mapper for all three directions: business to table row, row to business, and row to
        /// report. Child repositories supply the mappers for detail lines.
        /// </summary>
        private class mapper : IItemMapper<ReceptionBusiness, Reception>, IItemMapper<Reception, ReceptionBusiness>, IItemMapper<Reception, ReceptionReportBusiness>
        {
            private ReceptionHavalePersistenceRepository _receptionBankRepo;
            private ReceptionCheckPersistenceRepository _receptionCheckRepo;
            private Sanad_DetPersistanceRepository _receptionEnteghalShRepo;
            private ReceptionNaghdPersistenceRepository _receptionNaghdRepo;
            public mapper(ReceptionCheckPersistenceRepository receptionCheckRepo, Sanad_DetPersistanceRepository receptionEnteghalRepo, ReceptionHavalePersistenceRepository receptionbankRepo, ReceptionNaghdPersistenceRepository receptionNaghRepo)
            {
                _receptionEnteghalShRepo = receptionEnteghalRepo;
                _receptionBankRepo = receptionbankRepo;
                _receptionCheckRepo = receptionCheckRepo;
                _receptionNaghdRepo = receptionNaghRepo;
            }

            public Reception Map(ReceptionBusiness source, Reception destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // An existing destination is filled in place. Otherwise a new row is created.
                    destination = destination ?? new Reception();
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
                    destination.IsChecked = source.IsChecked;
                    destination.LkSerial = source.LkSerial;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.SanadNo = source.SanadNo;
                    destination.SanadSt = source.SanadSt;
                    destination.Sum = source.Sum;
                    destination.SumCheck = source.SumCheck;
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
                    destination.ListBank = _receptionBankRepo.MapToDatabase.MapList(source.ListBank, destination.ListBank.ToList());
                    destination.ListCheck = _receptionCheckRepo.MapToDatabase.MapList(source.ListCheck, destination.ListCheck.ToList());
                    destination.ListNaghd = _receptionNaghdRepo.MapToDatabase.MapList(source.ListNaghd, destination.ListNaghd.ToList());
                    destination.ListEnteghal = _receptionEnteghalShRepo.MapToDatabase.MapList(source.ListEnteghal, destination.ListEnteghal.ToList());
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryStatus = source.DeliveryStatus;
                }
                catch (Exception e)
                {
                    // A mapping error is logged and the partly filled destination is still
                    // returned.
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                return destination;
            }

            public ReceptionBusiness Map(Reception source, ReceptionBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new ReceptionBusiness();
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
                    destination.IsChecked = source.IsChecked;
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
                    var checkMList = _receptionCheckRepo.MapFromDatabase.MapList(source.ListCheck, destination.ListCheck.ToList());
                    destination.AddRangeToDetList(checkMList);
                    var naghdList = _receptionNaghdRepo.MapFromDatabase.MapList(source.ListNaghd, destination.ListNaghd.ToList());
                    destination.AddRangeToDetList(naghdList);
                    var bankList = _receptionBankRepo.MapFromDatabase.MapList(source.ListBank, destination.ListBank.ToList());
                    destination.AddRangeToDetList(bankList);
                    var enteghalList = _receptionEnteghalShRepo.MapFromDatabase.MapList(source.ListEnteghal, destination.ListEnteghal.ToList());
                    destination.AddRangeToDetList(enteghalList); 
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                return destination;
            }

            /// <summary>
            /// The report copies the totals and DateSh. It copies no detail lines.
            /// </summary>
            public ReceptionReportBusiness Map(Reception source, ReceptionReportBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new ReceptionReportBusiness();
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
                    destination.IsChecked = source.IsChecked;
                    destination.LkSerial = source.LkSerial;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.SanadNo = source.SanadNo;
                    destination.SanadSt = source.SanadSt;

                    destination.Sum = source.Sum;
                    destination.SumCheck = source.SumCheck;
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
            public List<Reception> MapList(IEnumerable<ReceptionBusiness> source, List<Reception> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<ReceptionBusiness> MapList(IEnumerable<Reception> source, List<ReceptionBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<ReceptionReportBusiness> MapList(IEnumerable<Reception> source, List<ReceptionReportBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        /// <summary>
        /// All three mapping views return the same mapper instance.
        /// </summary>
        public IItemMapper<Reception, ReceptionReportBusiness> MapFromDatabaseToReport => Mapper;
        public IItemMapper<Reception, ReceptionBusiness> MapFromDatabase => Mapper;
        public IItemMapper<ReceptionBusiness, Reception> MapToDatabase => Mapper;
        private mapper Mapper { get; set; }
        #endregion

        /// <summary>
        /// Reports of the rows the server has (or has not) confirmed delivering.
        /// </summary>
        public List<ReceptionReportBusiness> GetAllByDeliveryStatus(bool isDelivered)
        {
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllByDeliveryStatusAsync(isDelivered));
        }

        public async Task<List<ReceptionReportBusiness>> GetAllByDeliveryStatusAsync(bool isDelivered)
        {
            return MapFromDatabaseToReport.MapList(await AsyncConnection.Table<Reception>().Where(x => (x.DeliveryId > 0) == isDelivered).ToListAsync());
        }
    }
}
