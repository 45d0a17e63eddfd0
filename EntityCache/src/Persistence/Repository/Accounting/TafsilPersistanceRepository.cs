/*
 * Reads and writes Tafsil rows in a SQLite database through sqlite-net's async connection,
 * converting each row to and from TafsilBusiness with the nested mapper that MapFromDatabase and
 * MapToDatabase expose. SaveRangeAsync and UpdateAccountAsync hold the shared Locks.DbSemaphore
 * while they write, and they and ChecngeStatusAsync retry after a one-second pause while tryCount
 * stays above zero. Most reads log any exception and hand back null, 0, false or an error result
 * instead of throwing, while cancellation in the search overload is rethrown. New codes for a
 * group come from the highest existing Code at a TafsilLevel and that level's CodeMin and CodeMax.
 * After Dispose, most public methods throw ObjectDisposedException and the mapper reference is
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business.Accounting;
using EntityCache.Core;
using EntityCache.Core.Repository.Accounting;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;

namespace EntityCache.Persistence.Repository.Accounting
{
    using EntityCache.Entities.Accounting;


    /// <summary>
    /// Repository for Tafsil rows built on PersistenceRepository; the connection passed in goes to
    /// the base and is also kept in connectionAync, which some queries use directly while others go
    /// through AsyncConnection.
    /// </summary>
    internal class TafsilPersistanceRepository : PersistenceRepository<TafsilBusiness, Tafsil>, ITafsilRepository, IRepository<TafsilBusiness>, INoGuidRepository<TafsilBusiness>, IDisposable
    {
        /// <summary>
        /// Set to null by Dispose, so methods that read it directly depend on the IsDisposed check
        /// at their start.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;

        public TafsilPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            connectionAync = asyncConnection;
        }

        /// <summary>
        /// Writes the whole list through one RunInSavepointAsync callback, one InsertOrReplace per
        /// entity, so a row whose key already exists is overwritten rather than added twice.
        /// tranName is only passed on to retries.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<TafsilBusiness> lstHesabsListTafsil, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            // Each retry is awaited inside this monitor and opens its own nested one.
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    // ToList gives a separate list from the caller's; a null argument stays null
                    // through the ?. operator.
                    List<TafsilBusiness> m = lstHesabsListTafsil?.ToList();
                    // Mapping happens before the semaphore is taken, so the lock is held only for
                    // the database work.
                    List<Entities.Accounting.Tafsil> temps = MapToDatabase.MapList(m);
                    //==================
                    //ذخیره متمرکز
                    //==================
                    await Locks.DbSemaphore.WaitAsync();
                    // The semaphore is taken just before this try, so the finally releases it on
                    // every path, including a failed write; the retry in the catch starts only
                    // after that release, so a retry never waits on a lock it already holds.
                    try
                    {
                        await connectionAync.RunInSavepointAsync(tran =>
                        {
                            foreach (var temp in temps)
                            {
                                tran.InsertOrReplace(temp);
                            }
                        });
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception e)
                {
                    // tryCount counts retries after the first attempt: with 2, a failing save runs
                    // three times with a one-second wait before each retry, and only the last
                    // failure is logged and returned. A count of 0 or less means no retry.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // The prefix decrement passes one fewer to the retry, which is what ends
                        // the recursion.
                        return await SaveRangeAsync(lstHesabsListTafsil, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return new ReturnedSaveFuncInfo(e);
                }
            }
        }

        /// <summary>
        /// Adds sum to the Account column of every row whose Guid is in guids, in a single UPDATE;
        /// a negative sum lowers those balances. Guids that match no row are skipped by the IN test
        /// without an error.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> UpdateAccountAsync(List<Guid> guids, decimal sum, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        // This check runs after the semaphore is taken; returning from inside the
                        // try still reaches the finally, so the lock is released and no SQL runs.
                        if (guids == null || guids.Count <= 0)
                        {
                            ReturnedSaveFuncInfo res = new ReturnedSaveFuncInfo();
                            res.AddReturnedValue(ReturnedState.Error, "List is Null");
                            return res;
                        }

                        // Builds one "?" per Guid so every id is passed as a bound parameter. For
                        // example, three Guids give "?,?,?" and the arguments become [sum, g1, g2,
                        // g3].
                        string g = String.Join(",", guids.Select(x => "?"));
                        // sum must come first because it binds to the first "?", which is in
                        // "Account=Account+?". The Guids then fill the IN list in order.
                        List<object> args = new List<object> { sum };
                        args.AddRange(guids.Cast<object>());

                        // QueryAsync executes the UPDATE; its returned list is not used. Every
                        // value is bound, so no Guid text is placed in the SQL itself.
                        await AsyncConnection.QueryAsync<Entities.Accounting.Tafsil>($"Update Tafsil set Account=Account+? where Guid in ({g})", args.ToArray());
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception e)
                {
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // Same retry rule as SaveRangeAsync, with guids and sum passed again
                        // unchanged.
                        return await UpdateAccountAsync(guids, sum, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return new ReturnedSaveFuncInfo(e);
                }
            }
        }

        /// <summary>
        /// Turns Code into a long, passing 0L as the fallback to ParseToLong, then returns the
        /// first row with that type and numeric Code mapped to TafsilBusiness, or null when none
        /// matches or the query fails.
        /// </summary>
        public async Task<TafsilBusiness> GetByTypeAndCodeAsync(HesabType hesabType, string Code)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    var tmpCode = PacketParser.Utilities.ParseToLong(Code, 0L);
                    // Both sides are cast to int so the filter compares the enum's numeric values.
                    Entities.Accounting.Tafsil result = await AsyncConnection.Table<Entities.Accounting.Tafsil>().FirstOrDefaultAsync(p => (int)p.HType == (int)hesabType && p.Code == tmpCode);
                    return MapFromDatabase.Map(result, null);
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    return null;
                }
            }
        }

        /// <summary>
        /// Picks one of four queries: type and level list, type only, level list only, or the whole
        /// table. An empty listTafsilLevels counts the same as null, so it widens the result
        /// instead of returning nothing. Example: Bank with an empty list returns every Bank row of
        /// any level.
        /// </summary>
        public async Task<List<TafsilBusiness>> GetAllAsync(HesabType? hesabType = null, List<Guid> listTafsilLevels = null)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    List<Tafsil> result;
                    if (hesabType != null)
                    {
                        if (listTafsilLevels != null && listTafsilLevels.Any())
                        {
                            // Contains on the captured list becomes a membership test on
                            // TafsilLevelGuid inside the query.
                            result = await connectionAync.Table<Tafsil>().Where(x =>
                               x.HType == hesabType && listTafsilLevels.Contains(x.TafsilLevelGuid)).ToListAsync();
                        }
                        else
                        {
                            result = await connectionAync.Table<Tafsil>().Where(x => x.HType == hesabType).ToListAsync();
                        }

                    }
                    else if (listTafsilLevels != null && listTafsilLevels.Any())
                    {
                        result = await connectionAync.Table<Tafsil>().Where(x => listTafsilLevels.Contains(x.TafsilLevelGuid)).ToListAsync();
                    }
                    else
                    {
                        result = await connectionAync.Table<Tafsil>().ToListAsync();
                    }
                    return MapFromDatabase.MapList(result);
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    // Any failure gives null, not an empty list, so callers must check for null.
                    return null;
                }
            }
        }
        /// <summary>
        /// Loads every row whose HType is Sazman and totals Account in memory; no rows gives 0. A
        /// failed query is logged and also returns 0.
        /// </summary>
        public async Task<decimal> GetSandoghsBalanceAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    List<Tafsil> temp = await AsyncConnection.Table<Tafsil>().Where(w => w.HType == HesabType.Sazman).ToListAsync();
                    return temp.Sum(s => s.Account);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Same as GetSandoghsBalanceAsync, but totals rows whose HType is Bank.
        /// </summary>
        public async Task<decimal> GetBanksBalanceAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    List<Tafsil> temp = await AsyncConnection.Table<Tafsil>().Where(w => w.HType == HesabType.Bank).ToListAsync();
                    return temp.Sum(s => s.Account);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return 0;
                }
            }
        }

        public async Task<long> NextCodeInGroupAsync(Guid tfGuid, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    // Returns the code after the largest Code among the group's accounts, or 1 when
                    // the group has none. A failed query returns 0.
                    List<Tafsil> temp = await AsyncConnection.Table<Tafsil>().Where(p => p.TafsilLevelGuid == tfGuid).ToListAsync();
                    // Example: codes 3, 7 and 12 in the group give 13; codes below the maximum are
                    // not reused, so gaps stay empty.
                    if (temp == null || temp.Count <= 0)
                        return 1;
                    else
                        return temp.Max(p => p.Code) + 1;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Loads the row by Guid, sets Status and writes the whole row back with
        /// InsertOrReplaceAsync, so its other columns are stored as they were read.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    Tafsil t = await AsyncConnection.Table<Tafsil>().FirstOrDefaultAsync(x => x.Guid == guid);
                    // When no row has the Guid, t is null and this line throws, so the call goes
                    // through the retry path and ends with an error result.
                    t.Status = status;
                    await AsyncConnection.InsertOrReplaceAsync(t);
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception e)
                {
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await ChecngeStatusAsync(guid, status, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return new ReturnedSaveFuncInfo(e);
                }
            }
        }

        /// <summary>
        /// Returns the rows of one TafsilLevel mapped to TafsilBusiness; a failed query is logged
        /// and returns null.
        /// </summary>
        public async Task<List<TafsilBusiness>> GetAllByTafsilLevelAsync(Guid tfGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    List<Tafsil> result = await AsyncConnection.Table<Tafsil>().Where(x => x.TafsilLevelGuid == tfGuid).ToListAsync();
                    return MapFromDatabase.MapList(result);
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    return null;
                }
            }
        }

        public async Task<List<TafsilBusiness>> GetAllAsync(string search, CancellationTokenSource token,
            HesabType? type = null, List<Guid> TafsilLevelGuids = null, bool getStatusFalse=false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    // search is normalised with FixString and Trim, then split into words on
                    // spaces, slashes, brackets, punctuation and the Arabic-script question mark
                    // and comma.
                    search = search.FixString().Trim();
                    string[] words = search.Split(" /\\\r\n\t)(-_=+%$#@*|><`~\'\":.?؟،".ToCharArray());
                    string sql = "";
                    string temp = "";

                    // Cancellation is checked through token.Token before the loop and on each
                    // word, so a long input can be stopped early.
                    token.Token.ThrowIfCancellationRequested();
                    foreach (var item in words)
                    {
                        token.Token.ThrowIfCancellationRequested();

                        string value = item.Trim();
                        if (!string.IsNullOrEmpty(value))
                        {
                            // value به حروفی که سبب ایجاد
                            //انتخاب کل جدول میگردد عکس
                            //العمل نشان داده نمیشود

                            if (value.Length > 1)
                            {
                                token.Token.ThrowIfCancellationRequested();
                            }
                        }
                    }
                    if (string.IsNullOrEmpty(temp))
                    {
                        var res = await AsyncConnection.Table<Entities.Accounting.Tafsil>().ToListAsync();
                        return MapFromDatabase.MapList(res);
                    }
                    else
                    {
                        token.Token.ThrowIfCancellationRequested();
                        sql = @"select * from Acc_Tafsil";

                        token.Token.ThrowIfCancellationRequested();

                        var result = await AsyncConnection.QueryAsync<Entities.Accounting.Tafsil>(sql);
                        return MapFromDatabase.MapList(result);
                    }
                }
                catch (OperationCanceledException)
                {
                    // This catch must stay before the general one; otherwise a cancellation would
                    // be logged and turned into null.
                    throw;
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    return null;
                }
            }
        }

        /// <summary>
        /// Finds the next Code for a TafsilLevel: one more than the level's highest Code, or the
        /// level's CodeMin when it has no rows. Problems are added to ret rather than ending the
        /// call, so value is still filled in. Example: with CodeMin 1000 and CodeMax 1999, highest
        /// 1005 gives 1006, no rows gives 1000, and highest 1999 gives 2000 plus a range-full
        /// error.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<long>> GetNextCodeAsync(Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            ReturnedSaveFuncInfoWithValue<long> ret = new ReturnedSaveFuncInfoWithValue<long>();
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    var level = await AsyncConnection.Table<TafsilLevel>().FirstOrDefaultAsync(x => x.Guid == guid);
                    // A missing level records an error but the lookup goes on; value is then 0
                    // with no rows, or the highest Code plus one, and the range check below is
                    // skipped.
                    if (level == null)
                        ret.AddReturnedValue(ReturnedState.Error, $"گروه تفصیلی با شناسه {guid} یافت نشد.");

                    Tafsil tafsil = await AsyncConnection.Table<Tafsil>().Where(x => x.TafsilLevelGuid == guid)?.OrderByDescending(x => x.Code)?.FirstOrDefaultAsync();

                    if (tafsil != null)
                    {
                        ret.value = tafsil.Code + 1;
                    }
                    else
                    {
                        if (level == null)
                        {
                            ret.value = 0;
                        }
                        else
                        {
                            ret.value = level.CodeMin;
                        }
                    }

                    if (level != null && ret.value > level.CodeMax)
                        ret.AddReturnedValue(ReturnedState.Error, $"رنج گروه تفصیلی({level.Name}) پر شده است");
                }
                catch (Exception exc)
                {
                    // The exception is recorded on ret, which is still returned with whatever
                    // value was set before the failure.
                    ret.AddReturnedValue(exc);
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                }
                return ret;
            }
        }



        /// <summary>
        /// Set only by Dispose and never cleared.
        /// </summary>
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Repeated calls return at once. IsDisposed is set before the connection and mapper are
        /// cleared, so later calls hit the ObjectDisposedException guards. Clearing Mapper makes
        /// MapFromDatabase and MapToDatabase return null. Errors here are logged, not thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                IsDisposed = true;

                connectionAync = null;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception e) { WebErrorLog.ErrorLogInstance.StartLog(e); }
        }

        /// <summary>
        /// Both directions return the same nested mapper instance, which implements both
        /// IItemMapper interfaces.
        /// </summary>
        public override IItemMapper<Entities.Accounting.Tafsil, TafsilBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<TafsilBusiness, Entities.Accounting.Tafsil> MapToDatabase => Mapper;

        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Copies the same eleven fields in each direction. A null source returns null; a supplied
        /// destination is filled in place and returned, otherwise a new object is made. An
        /// exception is logged and the destination, possibly only partly filled, is returned.
        /// </summary>
        private class mapper : IItemMapper<TafsilBusiness, Tafsil>, IItemMapper<Tafsil, TafsilBusiness>
        {
            public Tafsil Map(TafsilBusiness source, Tafsil destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new Tafsil();

                    destination.Guid = source.Guid;
                    destination.Name = source.Name;
                    destination.Code = source.Code;
                    destination.Status = source.Status;
                    destination.Description = source.Description;
                    destination.System = source.System;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                    destination.HType = source.HType;
                    destination.Account = source.Account;
                    destination.DateM = source.DateM;
                    destination.Modified = source.Modified;
                }
                catch (Exception e) { WebErrorLog.ErrorLogInstance.StartLog(e); }
                return destination;
            }


            public TafsilBusiness Map(Tafsil source, TafsilBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new TafsilBusiness();

                    destination.Guid = source.Guid;
                    destination.Name = source.Name;
                    destination.Code = source.Code;
                    destination.Status = source.Status;
                    destination.Description = source.Description;
                    destination.System = source.System;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                    destination.HType = source.HType;
                    destination.Account = source.Account;
                    destination.DateM = source.DateM;
                    destination.Modified = source.Modified;
                }
                catch (Exception e) { WebErrorLog.ErrorLogInstance.StartLog(e); }
                return destination;
            }


            public List<Tafsil> MapList(IEnumerable<TafsilBusiness> source, List<Tafsil> destination = null)
            {
                // Lists are mapped item by item through this same instance by
                // MapperUtilities.MapList, in both directions.
                return MapperUtilities.MapList<TafsilBusiness, Tafsil>(source, this, destination);
            }

            public List<TafsilBusiness> MapList(IEnumerable<Tafsil> source, List<TafsilBusiness> destination = null)
            {
                return MapperUtilities.MapList<Tafsil, TafsilBusiness>(source, this, destination);
            }
        }

        /// <summary>
        /// Returns true when no row has tafsilCode or the row that has it is GuidHesab itself, so
        /// an account being edited may keep its own code. The lookup spans all levels and types and
        /// checks only the first match. A failed query returns false, which reads as the code being
        /// taken.
        /// </summary>
        public async Task<bool> IsEmptyCodeTafsilAsync(long tafsilCode, Guid GuidHesab, Guid tafsilLevelGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    Tafsil temp = await AsyncConnection.Table<Tafsil>().FirstOrDefaultAsync(p => p.Code == tafsilCode);
                    if (temp == null || temp.Guid == GuidHesab)
                        return true;
                    else return false;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return false;
                }
            }
        }

        /// <summary>
        /// Both the Guid and the type must match; a row with the Guid but another HType gives null.
        /// </summary>
        public async Task<TafsilBusiness> GetAsync(Guid hesabGuid, HesabType hesabtype)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    Tafsil result = await AsyncConnection.Table<Tafsil>().FirstOrDefaultAsync(p => p.Guid == hesabGuid && (int)p.HType == (int)hesabtype);
                    return MapFromDatabase.Map(result, null);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns the first row with this Code across all levels and types, or null when none has
        /// it or the query fails.
        /// </summary>
        public async Task<TafsilBusiness> GetAsync(long tafsilCode)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    long longtafsilCode = tafsilCode;
                    Tafsil result = await connectionAync.Table<Tafsil>().FirstOrDefaultAsync(p => p.Code == longtafsilCode);
                    return MapFromDatabase.Map(result, null);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Bounds are inclusive: with CodeMin 100 and CodeMax 199, "100" and "199" give true, while
        /// "200", "12a" or an unknown level give false. There is no IsDisposed check or catch here,
        /// so errors reach the caller.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> IsCodeTafsilInRangeAsync(string code, Guid tafsilLevelGuid)
        {
            var level = await connectionAync.Table<TafsilLevel>().FirstOrDefaultAsync(x => x.Guid == tafsilLevelGuid);
            return level != null && long.TryParse(code, out var c) && c >= level.CodeMin && c <= level.CodeMax;
        }

        public async System.Threading.Tasks.Task<string> NextTafsilSayerAsync(Guid parentGuid)
        {
            // One more than the largest code at the level, and the level's first code when it has none.
            var level = await connectionAync.Table<TafsilLevel>().FirstOrDefaultAsync(x => x.Guid == parentGuid);
            var last = await connectionAync.Table<Tafsil>().Where(x => x.TafsilLevelGuid == parentGuid).OrderByDescending(x => x.Code).FirstOrDefaultAsync();
            // With no rows and no level found, the fallback is 1; the number is returned as text.
            return (last != null ? last.Code + 1 : level?.CodeMin ?? 1).ToString();
        }

        /// <summary>
        /// Not written yet: nothing in the app reaches this accounting query on the phone, so it
        /// throws NotSupportedException rather than answer wrongly.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SanadDetReportBusiness>> GetAllGardeshSanadAsync(DateTime date1, DateTime date2, string code1, string code2, string codeMoein, string code)
        {
            throw new System.NotSupportedException();
        }
    }
}
