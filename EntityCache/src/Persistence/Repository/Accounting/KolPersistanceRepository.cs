/*
 * Stores and queries Kol accounts in SQLite, mapping between Kol rows and KolBusiness objects with
 * one private mapper used in both directions. Lookup by code, text search, next-code calculation
 * and a child count read through the connection. SaveRangeAsync writes a batch inside a savepoint
 * while holding the shared Locks.DbSemaphore, and ChangeStatusAsync rewrites a single row. Both
 * writing methods retry after a one-second pause while tryCount is above zero, then log the error
 * and return it in ReturnedSaveFuncInfo. Each implemented query or save method throws
 * ObjectDisposedException once Dispose has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Threading;
using SQLite;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using EntityCache.Business.Accounting;
using EntityCache.Entities.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.BusinessLayer;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// The connection is also kept in connectionAync, which the search, save, code and status
    /// methods query directly; the other methods use the base AsyncConnection.
    /// </summary>
    internal class KolPersistanceRepository : PersistenceRepository<KolBusiness, Kol>, IKolRepository
    {
        SQLiteAsyncConnection connectionAync;
        private mapper Mapper { get; set; } = new mapper();
        public KolPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            connectionAync = asyncConnection;
        }
        /// <summary>
        /// The code must be the exact canonical text of an int, or null is returned without a
        /// database call. "12" passes, but "012" and " 12" both parse to 12 and then fail the
        /// round-trip comparison, because 12.ToString() is "12".
        /// </summary>
        public async Task<KolBusiness> GetAsync(string codeKol)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using PerfMonitor monitor = new PerfMonitor(nameof(GetAsync));
            try
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                if (!int.TryParse(codeKol, out var code) || code.ToString() != codeKol)
                    return null;
                // When no row matches, the result is null, and mapping null gives null, so a
                // missing code and a rejected code look the same to the caller.
                Kol value = await AsyncConnection.Table<Kol>().FirstOrDefaultAsync(p => p.Code == code);
                return MapFromDatabase.Map(value);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        public async Task<int> CountChilderenNotZeroAsync(Guid guid)
        {

            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            new PerfMonitor(nameof(CountChilderenNotZeroAsync));
            // An error is logged and reported as 0, the same as having no non-zero children.
            try
            {
                 // This counts the Moein rows under the given Kol whose Account is not zero.
                 return await AsyncConnection.Table<Moein>()?.Where(x => x.KolGuid == guid && x.Account != 0)?.CountAsync();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return 0; }
        }

        /// <summary>
        /// Mapping happens before the semaphore is taken, so the lock is held only for the database
        /// writes. The semaphore is released in finally even when an insert throws, so the retry in
        /// the catch can acquire it again.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<KolBusiness> lstHesabsListKol, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using PerfMonitor monitor = new PerfMonitor(nameof(SaveRangeAsync));
            try
            {
                var temp = lstHesabsListKol?.ToList();
                List<Kol> temps = MapToDatabase.MapList(temp);
                await Locks.DbSemaphore.WaitAsync();
                try
                {

                    // InsertOrReplace overwrites any stored row with the same primary key, so an
                    // existing Kol is updated and a new one is added.
                    await connectionAync.RunInSavepointAsync(tran =>
                    {
                        foreach (var item in temps)
                            tran.InsertOrReplace(item);
                    });
                }
                finally { Locks.DbSemaphore.Release(); }

                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                // On failure it waits one second and retries with one less try. The retry's result
                // is returned to the caller.
                if (tryCount > 0)
                {
                    // With tryCount 2 there are up to three attempts and two one-second waits, and
                    // each retry maps the original list again.
                    await Task.Delay(1000);
                    return await SaveRangeAsync(lstHesabsListKol, --tryCount, tranName);
                }
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        /// <summary>
        /// Splits the search text into words and requires every word of two or more characters to
        /// appear in Code or Name. For "cash 12", the clause and (Code like ? or Name like ?) is
        /// added twice, with args [getStatusFalse, "%cash%", "%cash%", "%12%", "%12%"]. Text made
        /// only of one-character words, such as "a b", adds no clause and falls through to the
        /// unfiltered list.
        /// </summary>
        public async Task<List<KolBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using PerfMonitor monitor = new PerfMonitor(nameof(GetAllAsync));
            try
            {
                search = search.FixString().Trim();

                // Adjacent separators give empty parts, and the length check below drops these
                // along with single characters.
                var parts = search.Split(" /\\\r\n\t)(-_=+%$#@*|><`~'\":.?؟،".ToCharArray());

                string query = "";
                string where = "";
                // getStatusFalse comes first because it binds the (? or St) placeholder at the
                // start of the query; true lets inactive rows through.
                var args = new List<object> { getStatusFalse };
                // The caller's token is checked for cancellation; it is never cancelled here.
                token.Token.ThrowIfCancellationRequested();

                foreach (var item in parts)
                {
                    token.Token.ThrowIfCancellationRequested();
                    var value = item.Trim();

                    if (!string.IsNullOrEmpty(value) && value.Length > 1)
                    {
                        where += " and (Code like ? or Name like ?)";
                        // The same pattern is added twice to fill both the Code and the Name
                        // placeholder of this clause.
                        args.AddRange(Enumerable.Repeat<object>("%" + value + "%", 2));
                        token.Token.ThrowIfCancellationRequested();
                    }
                }
                // With no search part, every account is returned; inactive ones only when
                // getStatusFalse is true.
                if (string.IsNullOrEmpty(where))
                {
                    var value1 = await connectionAync.Table<Kol>().Where(x => getStatusFalse || x.St).ToListAsync();

                    return MapFromDatabase.MapList(value1);
                }
                token.Token.ThrowIfCancellationRequested();
                query = "select * from Acc_Kol where (? or St)" + where;
                token.Token.ThrowIfCancellationRequested();
                var list = await connectionAync.QueryAsync<Kol>(query, args.ToArray());
                return MapFromDatabase.MapList(list?.ToList());
            }
            catch (OperationCanceledException)
            { throw; }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }

        /// <summary>
        /// Returns "1" for a group with no accounts. Otherwise it returns the code after the current
        /// highest code as text. For example, codes 3 and 7 give "8".
        /// </summary>
        public async Task<string> NextCodeInGroupAsync(Guid groupGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using PerfMonitor monitor = new PerfMonitor(nameof(NextCodeInGroupAsync));
            try
            {
                // All Kol rows of the group are loaded and the maximum is taken in memory. An
                // error returns null instead of a code.
                var lst = await connectionAync.Table<Kol>().Where(p => p.GroupGuid == groupGuid).ToListAsync();
                int value = lst == null || lst.Count == 0 ? 1 : lst.Max(p => p.Code) + 1;
                return value.ToString();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the row by Guid, sets St and writes the whole row back. If no row has that Guid,
        /// value is null and setting St throws, so the call goes through the same retry path and
        /// ends by returning the exception in ReturnedSaveFuncInfo.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using PerfMonitor monitor = new PerfMonitor(nameof(ChangeStatusAsync));
            try
            {
                var value = await connectionAync.Table<Kol>().FirstOrDefaultAsync(x => x.Guid == guid);
                value.St = status;
                await AsyncConnection.InsertOrReplaceAsync(value);
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await this.ChangeStatusAsync(guid, status, --tryCount, tranName);
                }
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        /// <summary>
        /// The method is not async, so the exception is thrown at the call instead of being placed
        /// in the returned Task.
        /// </summary>
        public Task<List<SanadDetReportBusiness>> GetAllGardeshSanadAsync(DateTime Date1, DateTime Date2, String Code1, String Code2, string Code)
        {
            throw new NotSupportedException();
        }

        #region IDispose
        public bool IsDisposed { get; private set; } = false;
        /// <summary>
        /// The flag is set first, so a second call returns at once. Errors are logged rather than
        /// thrown.
        /// </summary>
        public override void Dispose()
        {

            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }

        }
        #endregion
        #region IMapper
        /// <summary>
        /// Both properties return the single mapper, which implements both directions.
        /// </summary>
        public override IItemMapper<Kol, KolBusiness> MapFromDatabase { get { return this.Mapper; } }
        public override IItemMapper<KolBusiness, Kol> MapToDatabase { get { return this.Mapper; } }
        private class mapper : IItemMapper<KolBusiness, Kol>, IItemMapper<Kol, KolBusiness>
        {
            /// <summary>
            /// A null source gives null whatever destination was passed. Otherwise the given
            /// destination is filled in place, or a new Kol is made. A copy error is logged, and
            /// the partly filled object is returned.
            /// </summary>
            public Kol Map(KolBusiness source, Kol destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new Kol();
                    destination.Guid = source.Guid;
                    destination.Name = source.Name;
                    destination.GroupGuid = source.GroupGuid;
                    destination.Code = source.Code;
                    destination.St = source.St;
                    destination.Description = source.Description;
                    destination.System = source.System;
                    destination.Account = source.Account;
                    destination.DateM = source.DateM;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
                return destination;
            }
            /// <summary>
            /// This copies the same ten fields in reverse, so the two field lists must change
            /// together.
            /// </summary>
            public KolBusiness Map(Kol source, KolBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new KolBusiness();
                    destination.Guid = source.Guid;
                    destination.Name = source.Name;
                    destination.GroupGuid = source.GroupGuid;
                    destination.Code = source.Code;
                    destination.St = source.St;
                    destination.Description = source.Description;
                    destination.System = source.System;
                    destination.Account = source.Account;
                    destination.DateM = source.DateM;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
                return destination;
            }
            public List<Kol> MapList(IEnumerable<KolBusiness> source, List<Kol> destination = null)
            {
                return MapperUtilities.MapList<KolBusiness, Kol>(source, this, destination);
            }
            public List<KolBusiness> MapList(IEnumerable<Kol> source, List<KolBusiness> destination = null)
            {
                return MapperUtilities.MapList<Kol, KolBusiness>(source, this, destination);
            }
        }
        #endregion
    }
}
