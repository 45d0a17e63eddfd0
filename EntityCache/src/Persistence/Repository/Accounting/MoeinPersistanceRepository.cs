/*
 * Stores and reads Moein rows in SQLite through a sqlite-net async connection, converting between
 * the Moein table type and MoeinBusiness with the nested MapperClass in both directions. Reads
 * return mapped business objects, or null after logging when a query throws. SaveRangeAsync,
 * UpdateAccountAsync and SaveMoeinRelationTafsilLevelAsync hold the shared Locks.DbSemaphore for
 * their database work; ChangeStatusAsync and the reads do not. The write methods that take
 * tryCount retry after a one-second pause and report the outcome in a ReturnedSaveFuncInfo. Each
 * method that tests IsDisposed throws once Dispose has run, and Dispose clears the mapper and this
 * class's own connection field.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using EntityCache.Persistence.Repository;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    internal class MoeinPersistanceRepository : PersistenceRepository<MoeinBusiness, Moein>, IMoeinRepository
    {
        /// <summary>
        /// Holds the same connection handed to the base constructor; GetAllAsync(Guid) and
        /// SaveRangeAsync use it, the other methods use AsyncConnection. Dispose sets it to null.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;
        public MoeinPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            connectionAync = asyncConnection;
        }
        public async Task<MoeinBusiness> GetAsync(string moeinCode)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using PerfMonitor monitor = new PerfMonitor(funcName: nameof(GetAsync));
            try
            {
                // Loads the whole table and filters in memory, comparing the text form of Code
                // with moeinCode, so "7" matches a Code of 7. The first match wins; with no match
                // Map receives null and returns null.
                var result = (await AsyncConnection.Table<Moein>().ToListAsync()).FirstOrDefault(p => p.Code.ToString() == moeinCode);
                return MapFromDatabase.Map(result);

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        public async Task<List<MoeinBusiness>> GetAllAsync(Guid kolGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using PerfMonitor monitor = new PerfMonitor(funcName: nameof(GetAllAsync));
            try
            {
                // Unlike GetAsync, the KolGuid filter is part of the query, so only rows of that
                // Kol are read.
                var result = await connectionAync.Table<Moein>().Where(e => e.KolGuid == kolGuid)?.ToListAsync();
                return MapFromDatabase.MapList(result);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        public async Task<ReturnedSaveFuncInfo> SaveRangeAsync(
            List<MoeinBusiness> lstHesabsListMoein,
            short tryCount, string tranName
        )
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using PerfMonitor monitor = new PerfMonitor(funcName: nameof(SaveRangeAsync));
            try
            {
                // The list is copied before mapping; a null input stays null here.
                List<MoeinBusiness> lstTemp = lstHesabsListMoein?.ToList();
                var temps = MapToDatabase.MapList(lstTemp);

                // The semaphore is released in the inner finally before the outer catch runs, so a
                // retry can take it again instead of waiting on itself.
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    // All mapped rows are written inside one RunInSavepointAsync call while the
                    // semaphore is held. InsertOrReplace replaces any existing row with the same
                    // primary key, so saving an existing Moein overwrites it.
                    await connectionAync.RunInSavepointAsync(tran =>
                    {
                        foreach (var temp in temps)
                            tran.InsertOrReplace(temp);
                    });
                }
                finally { Locks.DbSemaphore.Release(); }
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                // On failure the call waits one second and retries itself with one fewer try, and
                // returns the retry's result.
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    // tryCount 2 allows three attempts in all: 2 becomes 1, then 0, and the third
                    // failure is logged and returned.
                    return await SaveRangeAsync(lstHesabsListMoein, --tryCount, tranName);
                }
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        public async Task<ReturnedSaveFuncInfo> UpdateAccountAsync(
            List<Guid> guids, decimal sum, short tryCount, string tranName
        )
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using PerfMonitor monitor = new PerfMonitor(funcName: nameof(UpdateAccountAsync));
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    // A null or empty list gives an error result without touching the database and
                    // without a retry; the finally block still releases the semaphore.
                    if (guids is null || guids.Count <= 0)
                    {
                        ReturnedSaveFuncInfo returned = new ReturnedSaveFuncInfo();
                        returned.AddReturnedValue(ReturnedState.Error, "List is Null");
                        return returned;
                    }

                    // One placeholder per guid: three guids give "?,?,?" and args becomes [sum,
                    // g1, g2, g3], matching the order of the ? marks in the SQL, where sum comes
                    // first.
                    string placeholders = string.Join(",", guids.Select(_ => "?"));
                    List<object> args = new List<object> { sum };
                    args.AddRange(guids.Cast<object>());
                    // Adds sum to Account for every matched row in a single statement; guids with
                    // no row are ignored.
                    await AsyncConnection.QueryAsync<Moein>($"Update Moein set Account=Account+? where Guid in ({placeholders})", args.ToArray());
                }
                finally { Locks.DbSemaphore.Release(); }
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await UpdateAccountAsync(guids, sum, --tryCount, tranName);
                }
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }
        public async Task<List<MoeinBusiness>> GetAllAsync(string search, Guid groupGuid, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using PerfMonitor monitor = new PerfMonitor(funcName: nameof(GetAllAsync));

            try
            {
                // Words shorter than two characters are dropped below, so "ab c-def" yields the
                // words "ab" and "def", and "c" is skipped.
                search = PacketParser.Text.FixString(search).Trim();
                string[] srcWords = search.Split(' ', '/', '\\', '\r', '\n', '\t', ')', '(', '-', '_', '=', '+', '%', '$', '#', '@', '*', '|', '>', '<', '`', '~', '\'', '\"', ':', '.', '?', '؟', '،');
                string condition = "";
                // The first two arguments fill "KolGuid = ?" and "(? or St)" in the query below;
                // each kept word then appends two copies of its pattern, one for Code and one for
                // Name.
                var args = new List<object> { groupGuid, getStatusFalse };

                // The passed token is checked here and inside the loop; a cancelled source ends
                // the search. It is never cancelled here.
                token.Token.ThrowIfCancellationRequested();
                foreach (var Word in srcWords)
                {
                    token.Token.ThrowIfCancellationRequested();
                    string srchTemp = Word.Trim();
                    if (string.IsNullOrEmpty(srchTemp) || srchTemp.Length <= 1)
                        continue;
                    // Conditions are joined with "and", so every word must match Code or Name. For
                    // "ab def" args becomes [groupGuid, getStatusFalse, "%ab%", "%ab%", "%def%",
                    // "%def%"].
                    condition += " and (Code like ? or Name like ?)";
                    args.AddRange(Enumerable.Repeat<object>("%" + srchTemp + "%", 2));
                    token.Token.ThrowIfCancellationRequested();
                }

                // With no search word, every Moein row of groupGuid is returned; inactive ones only
                // when getStatusFalse is true.
                if (string.IsNullOrEmpty(condition))
                {
                    var rows = await AsyncConnection.Table<Moein>()?.Where(x => x.KolGuid == groupGuid && (getStatusFalse || x.St)).ToListAsync();
                    return MapFromDatabase.MapList(rows);
                }
                token.Token.ThrowIfCancellationRequested();
                // When getStatusFalse is true, "(? or St)" holds for every row; when false, only
                // rows whose St is true remain.
                string query = $"select * from Acc_Moein where KolGuid = ? and (? or St)" + condition;
                token.Token.ThrowIfCancellationRequested();
                var result = await AsyncConnection.QueryAsync<Moein>(query, args.ToArray());
                return MapFromDatabase.MapList(result);
            }
            catch (OperationCanceledException)
            {
                // Rethrown before the general catch so a cancelled search reaches the caller
                // instead of being logged and turned into null.
                throw;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }

        }

        public async Task<string> NextCodeInGroupAsync(Guid KolGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using PerfMonitor monitor = new PerfMonitor(funcName: nameof(NextCodeInGroupAsync));
            try
            {
                // Returns the code after the largest Code under KolGuid, as Kol's does for its
                // group. A Kol with no Moein gives "1", while an error gives null.
                var result = await AsyncConnection.ExecuteScalarAsync<string>("select max(Code) + 1 from Moein where KolGuid = ?", KolGuid);

                // In SQL, max over no rows is NULL and NULL + 1 stays NULL, which is why the empty
                // case reaches the "1" fallback. With a largest Code of 12 the result is "13".
                return result ?? "1";
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        public async Task<MoeinBusiness> GetAsync(string CodeMoein, string CodeKol)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using PerfMonitor monitor = new PerfMonitor(funcName: nameof(GetAsync));
            try
            {
                // Both codes are compared as text against the whole table loaded into memory; only
                // a row matching both Code and CodeKol is returned.
                var result = (await AsyncConnection.Table<Moein>().ToListAsync()).FirstOrDefault(p => p.Code.ToString() == CodeMoein && p.CodeKol.ToString() == CodeKol);
                return MapFromDatabase.Map(result);

            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using PerfMonitor monitor = new PerfMonitor(funcName: nameof(ChangeStatusAsync));
            try
            {
                // Reads the row, sets St and writes the whole row back; this path does not take
                // DbSemaphore. If no row has this guid, setting St throws, so the call goes
                // through the retry path and ends with that exception in the result.
                var result = await AsyncConnection.Table<Moein>().FirstOrDefaultAsync(x => x.Guid == guid);
                result.St = status;
                await AsyncConnection.InsertOrReplaceAsync(result);
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await ChangeStatusAsync(guid, status, --tryCount, tranName);
                }
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }
        /// <summary>
        /// Set only by Dispose; every method that checks it throws ObjectDisposedException once it
        /// is true.
        /// </summary>
        public bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                // Set first so a second Dispose call returns at the check above and base.Dispose
                // runs once.
                IsDisposed = true;
                // After this, MapFromDatabase and MapToDatabase return null.
                Mapper = null;
                connectionAync = null;
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        #region Mapper & MapperClass

        /// <summary>
        /// One instance serves both mapping directions, since MapperClass implements both
        /// interfaces.
        /// </summary>
        private MapperClass Mapper { get; set; } = new MapperClass();

        public override IItemMapper<Moein, MoeinBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }

        public override IItemMapper<MoeinBusiness, Moein> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }


        private class MapperClass : IItemMapper<MoeinBusiness, Moein>,
            IItemMapper<Moein, MoeinBusiness>
        {
            public Moein Map(MoeinBusiness source, Moein destination = null)
            {
                try
                {
                    // A null source maps to null in both directions, which is how lookups with no
                    // match end up returning null.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // A supplied destination is filled in place; otherwise a new Moein is created.
                    // The same fourteen fields are copied in each direction.
                    destination = destination ?? new Moein();
                    destination.Guid = source.Guid;
                    destination.Name = source.Name;
                    destination.KolGuid = source.KolGuid;
                    destination.Code = source.Code;
                    destination.St = source.St;
                    destination.Description = source.Description;
                    destination.Mahiat = source.Mahiat;
                    destination.System = source.System;
                    destination.Peygiri = source.Peygiri;
                    destination.Tedadi = source.Tedadi;
                    destination.Account = source.Account;
                    destination.CodeKol = source.CodeKol;
                    destination.DateM = source.DateM;
                    destination.Modified = source.Modified;
                }
                catch (Exception e)
                {
                    // An exception is logged and the destination is still returned, possibly
                    // partly filled.
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                return destination;
            }

            public MoeinBusiness Map(Moein source, MoeinBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new MoeinBusiness();
                    destination.Guid = source.Guid;
                    destination.Name = source.Name;
                    destination.KolGuid = source.KolGuid;
                    destination.Code = source.Code;
                    destination.St = source.St;
                    destination.Description = source.Description;
                    destination.Mahiat = source.Mahiat;
                    destination.System = source.System;
                    destination.Peygiri = source.Peygiri;
                    destination.Tedadi = source.Tedadi;
                    destination.Account = source.Account;
                    destination.CodeKol = source.CodeKol;
                    destination.DateM = source.DateM;
                    destination.Modified = source.Modified;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                return destination;
            }

            public List<Moein> MapList(IEnumerable<MoeinBusiness> source, List<Moein> destination = null)
            {
                // Both MapList overloads pass this mapper to MapperUtilities.MapList, which picks
                // the matching Map overload by element type.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<MoeinBusiness> MapList(IEnumerable<Moein> source, List<MoeinBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        #endregion

        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveMoeinRelationTafsilLevelAsync(Guid moeinGuid, System.Collections.Generic.List<TafsilLevelBusiness> levels, short tryCount, string tranName)
        {
            // Starts as a plain result; an exception is added to it, so the caller always gets an
            // object back. tryCount and tranName are not read here.
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    // Replaces the set instead of merging: every relation row of this moein is
                    // deleted, then one row per level is inserted, each with a fresh Guid and the
                    // current time as Modified. A null levels list leaves the moein with no
                    // relations.
                    await AsyncConnection.Table<MoeinTafsilLevelRelations>().DeleteAsync(x => x.MoeinGuid == moeinGuid);
                    foreach (var level in levels ?? new List<TafsilLevelBusiness>())
                        await AsyncConnection.InsertAsync(new MoeinTafsilLevelRelations { Guid = Guid.NewGuid(), Modified = DateTime.Now, MoeinGuid = moeinGuid, TafsilLevelGuid = level.Guid });
                }
                finally
                {
                    // Released in finally so an exception during delete or insert does not keep
                    // other writers waiting.
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        /// <summary>
        /// The tafsil levels related to a moein (account), as stored by SaveMoeinRelationTafsilLevelAsync.
        /// </summary>
        public async Task<List<TafsilLevelBusiness>> GetAllMoeinRelationTafsilLevelAsync(Guid moeinGuid)
        {
            // A TafsilLevelPersistanceRepository is created on the same connection for each call;
            // it looks up each level by its guid.
            var levels = new TafsilLevelPersistanceRepository(AsyncConnection, Context);
            var ret = new List<TafsilLevelBusiness>();
            // One GetAsync per relation row, in the order the rows are returned. A relation whose
            // level lookup returns null is skipped. There is no try/catch here, so query
            // exceptions reach the caller.
            foreach (var rel in await AsyncConnection.Table<MoeinTafsilLevelRelations>().Where(x => x.MoeinGuid == moeinGuid).ToListAsync())
            {
                var level = await levels.GetAsync(rel.TafsilLevelGuid);
                if (level != null)
                    ret.Add(level);
            }
            return ret;
        }
    }
}
