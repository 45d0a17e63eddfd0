/*
 * Keeps received cheques in a local SQLite table, reading and writing ReceptionCheck rows and
 * converting them to and from ReceptionCheckBusiness through the nested mapper, which the base
 * class reaches through MapFromDatabase and MapToDatabase. Each data method except
 * CheckA2reIsEnteghaliAsync first checks IsDisposed and times its work with a PerfMonitor that is
 * disposed in finally. Failures are logged through WebErrorLog and turned into null, "0" or an
 * error result instead of an exception; cancellation in the search overload is the one exception
 * that still propagates. Reads can filter by status plus free-text search, by exact number, or by
 * guid, and ChangeStatusAsync retries itself after a delay. Dispose clears the mapper before
 * handing off to the base class, so mapping is unavailable afterwards.
 */
using EntityCache.Business;
using EntityCache.Core.Repository.Accounting.Details;
using EntityCache.Entities.Details;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting.Details
{
    /// <summary>
    /// Stores received cheques in the local SQLite database, looks them up by id or number, and
    /// works out the next endorsement number.
    /// </summary>
    internal class ReceptionCheckPersistenceRepository
             : PersistenceMasterRepository<ReceptionCheckBusiness, ReceptionCheck>
              , IReceptionCheckRepository
             , IDisposable
    #region
    {
        // Fields
        private mapper Mapper { get; set; } = new mapper();
        /// <summary>
        /// Holds the same connection that was passed to the base constructor. ChangeStatusAsync and
        /// GetAsync use this field, while the other methods use the base AsyncConnection property.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;

        // Constructors and Destructors
        public ReceptionCheckPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            this.connectionAync = asyncConnection;
        }

        // Interface Implementations
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guidCheck, ENUMCheck Status, short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            PerfMonitor monitor = new PerfMonitor("ChangeStatusAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\Details\\ReceptionCheckPersistenceRepository.cs");
            try
            {
                // The whole row is read and written back, so only Status changes and every other
                // column keeps its stored value.
                var getOne = await connectionAync.Table<ReceptionCheck>().FirstOrDefaultAsync(x => x.Guid == guidCheck);
                // If no row has this guid, getOne is null and this line throws, so the catch block
                // below handles an unknown guid like any other failure.
                getOne.Status = Status;
                // InsertOrReplace writes the full row keyed by its primary key.
                await connectionAync.InsertOrReplaceAsync(getOne);
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                // While tryCount is above zero, a failure waits one second and calls again with
                // one fewer try. Each attempt logs its own error.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // With tryCount 2, a failure that keeps happening makes three attempts and waits
                // about two seconds in total before the error result is returned.
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await ChangeStatusAsync(guidCheck, Status, (short)(tryCount - 1), tranName);
                }
                // The error result carries the exception from the last attempt, and each earlier
                // attempt has already logged its own error.
                return new ReturnedSaveFuncInfo(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }
        public async Task<List<ReceptionCheckBusiness>> GetAllAsync(string search, CancellationTokenSource token, ENUMCheck? Status = null)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            PerfMonitor monitor = new PerfMonitor("GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\Details\\ReceptionCheckPersistenceRepository.cs");
            try
            {
                // The search text is normalised, trimmed and split on spaces and punctuation.
                // Pieces of one character or less are skipped.
                search = search.FixString().Trim();
                // For example, "ab c" splits into "ab" and "c". Only "ab" passes the length check
                // below.
                var searchArr = search.Split(" /\\\r\n\t)(-_=+%$#@*|><`~'\":.?؟،".ToCharArray());

                var query = "";
                var View = "";
                var args = new List<object>();
                // A null Status or NotSet means no status filter is applied.
                if (Status != null && Status != ENUMCheck.NotSet)
                {
                    // The status clause comes first and its value is added to args first, so the
                    // order of placeholders matches the order of values in args.
                    View = "Status = ?";
                    args.Add(Status);
                }

                // These checks run only when a token source was passed. A cancelled token throws
                // OperationCanceledException, which the first catch rethrows instead of logging.
                token?.Token.ThrowIfCancellationRequested();
                foreach (var itemSearchArr in searchArr)
                {
                    token?.Token.ThrowIfCancellationRequested();
                    var targetSearch = itemSearchArr.Trim();
                    // Each kept piece adds its own clause joined with "and", so a row must match
                    // every piece, and each piece may match any one of the five columns.
                    if (string.IsNullOrEmpty(targetSearch) || targetSearch.Length <= 1)
                        continue;
                    // For "ab" with a Status given, View becomes "Status = ? and (Number like ? or
                    // DateSh like ? or BankName like ? or PoshtNomreh like ? or Price like ?)".
                    View += (View.Length > 0 ? " and " : "") + "(Number like ? or DateSh like ? or BankName like ? or PoshtNomreh like ? or Price like ?)";
                    // Five copies, one for each ? in the clause above, each wrapped in % so the
                    // piece may match anywhere in the column.
                    args.AddRange(Enumerable.Repeat<object>("%" + targetSearch + "%", 5));
                    token?.Token.ThrowIfCancellationRequested();
                }

                // With no view chosen, the whole table is loaded through the typed table API.
                if (string.IsNullOrEmpty(View))
                {
                    // An empty View happens only when there is no status filter and every search
                    // piece was skipped.
                    var result0 = await AsyncConnection.Table<ReceptionCheck>().ToListAsync();
                    return MapFromDatabase.MapList(result0);
                }

                token?.Token.ThrowIfCancellationRequested();
                // View contains only fixed clause text. The search text reaches SQL only as ?
                // parameters in args.
                query = @"select * from Acc_ReceptionCheck where " + View;
                token?.Token.ThrowIfCancellationRequested();
                var result1 = await AsyncConnection.QueryAsync<ReceptionCheck>(query, args.ToArray());
                return MapFromDatabase.MapList(result1);
            }
            catch (OperationCanceledException) { throw; }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // A failure gives null, whereas a search with no matches gives an empty list, so
                // callers must handle both.
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }
                /// <summary>
                /// Returns every stored cheque, or null after logging if the read fails.
                /// </summary>
                public async Task<List<ReceptionCheckBusiness>> GetAllAsync()
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            PerfMonitor monitor = new PerfMonitor("GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\Details\\ReceptionCheckPersistenceRepository.cs");
            try
            {
                var result = await AsyncConnection.Table<ReceptionCheck>().ToListAsync();
                return MapFromDatabase.MapList(result);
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
        public async Task<List<ReceptionCheckBusiness>> GetAllAsync(string Number)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            PerfMonitor monitor = new PerfMonitor("GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\Details\\ReceptionCheckPersistenceRepository.cs");
            try
            {
                // Matches the number exactly. A number not on file gives an empty list, not null.
                var result = await AsyncConnection.Table<ReceptionCheck>().Where(x => x.Number == Number).ToListAsync();
                return MapFromDatabase.MapList(result);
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
        public async Task<ReceptionCheckBusiness> GetAsync(Guid guid)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            PerfMonitor monitor = new PerfMonitor("GetAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\Details\\ReceptionCheckPersistenceRepository.cs");
            try
            {
                // An unknown guid gives null, because the mapper turns a null row into null.
                var result = await connectionAync.Table<ReceptionCheck>().FirstOrDefaultAsync(p => p.Guid == guid);
                return MapFromDatabase.Map(result);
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
        /// The next endorsement number is the highest stored one plus checkCount plus one. For
        /// example, a maximum of 10 and a checkCount of 3 give "14".
        /// </summary>
        public async Task<string> NextPoshtNomreAsync(int checkCount)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            PerfMonitor monitor = new PerfMonitor("NextPoshtNomreAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\Details\\ReceptionCheckPersistenceRepository.cs");
            try
            {
                // Every row is loaded to take the maximum in memory.
                var all = await AsyncConnection.Table<ReceptionCheck>().ToListAsync();
                // An empty table starts numbering at "1".
                if (all == null || !all.Any()) return "1";
                // Max runs over every loaded row, and checkCount is added before the +1. The ?? 0
                // fallback cannot be reached here, because the list was already checked above.
                var nextPoshtNomre = all?.Max(p => p.PoshtNomreh) + checkCount + 1 ?? 0;
                return nextPoshtNomre.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // A failure gives "0", which is never a number the normal path produces once rows
                // exist.
                return "0";
            }
            finally
            {
                monitor.Dispose();
            }
        }

        // Properties
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Both properties return the same mapper instance, which implements both directions.
        /// </summary>
        public override IItemMapper<ReceptionCheck, ReceptionCheckBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<ReceptionCheckBusiness, ReceptionCheck> MapToDatabase => Mapper;

        // Methods
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // The flag is set before anything that could throw, so a failing base.Dispose
                // still leaves later calls returning at once.
                IsDisposed = true;
                // After this, the mapper properties return null.
                this.Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                // Exceptions from disposal are logged and not rethrown, so Dispose never throws to
                // its caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        // Classes
        internal class mapper
            : IItemMapper<ReceptionCheckBusiness, ReceptionCheck>
            , IItemMapper<ReceptionCheck, ReceptionCheckBusiness>
        {
            public ReceptionCheck Map(ReceptionCheckBusiness source, ReceptionCheck destination = null)
            {
                try
                {
                    // A null source gives null even when a destination was passed in, and the
                    // passed object is left untouched.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // A passed destination is filled in place, so the caller's existing object is
                    // updated and also returned.
                    destination = destination ?? new ReceptionCheck();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.BankName = source.BankName;
                    destination.Date = source.Date;
                    destination.DateSh = source.DateSh;
                    destination.Status = source.Status;
                    destination.Description = source.Description;
                    destination.HesabNum = source.HesabNum;
                    destination.Number = source.Number;
                    destination.Personal = source.Personal;
                    destination.PoshtNomreh = source.PoshtNomreh;
                    destination.Price = source.Price;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.MasterGuid = source.MasterGuid;
                    destination.A2re_PardazandeHTreeGuid = source.A2re_PardazandeHTreeGuid;
                    destination.Aval2re = source.Aval2re;
                    destination.ShortDescription = source.ShortDescription;
                }
                catch (Exception ex)
                {
                    // After a failure the partly filled destination is still returned, so some
                    // fields may hold their earlier values.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// This direction does not copy DateSh or ShortDescription, so a round trip through the
            /// business type loses them.
            /// </summary>
            public ReceptionCheckBusiness Map(ReceptionCheck source, ReceptionCheckBusiness destination = null)
            {
                try
                {
                    // A null row, for example from FirstOrDefaultAsync with no match, maps to
                    // null.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new ReceptionCheckBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.BankName = source.BankName;
                    destination.Date = source.Date;
                    destination.Status = source.Status;
                    destination.Description = source.Description;
                    destination.HesabNum = source.HesabNum;
                    destination.Number = source.Number;
                    destination.Personal = source.Personal;
                    destination.PoshtNomreh = source.PoshtNomreh;
                    destination.Price = source.Price;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.MasterGuid = source.MasterGuid;
                    destination.A2re_PardazandeHTreeGuid = source.A2re_PardazandeHTreeGuid;
                    destination.Aval2re = source.Aval2re;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public List<ReceptionCheck> MapList(IEnumerable<ReceptionCheckBusiness> source, List<ReceptionCheck> destination = null)
            {
                return PacketParser.Mapping.MapperUtilities.MapList(source, this, destination);
            }

            /// <summary>
            /// GetAllAsync overloads and MapFromDatabase.MapList calls in this file use this
            /// overload to turn rows into business objects.
            /// </summary>
            public List<ReceptionCheckBusiness> MapList(IEnumerable<ReceptionCheck> source, List<ReceptionCheckBusiness> destination = null)
            {
                return PacketParser.Mapping.MapperUtilities.MapList(source, this, destination);
            }
        }

        /// <summary>
        /// Unlike the other data methods, this one has no IsDisposed check and no try/catch, so
        /// database errors reach the caller.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> CheckA2reIsEnteghaliAsync(Guid guid)
        {
            // A cheque passed on from someone else (aval2re false) carries the payer's account.
            var check = await AsyncConnection.Table<ReceptionCheck>().FirstOrDefaultAsync(x => x.Guid == guid);
            // Gives true only when the row exists, Aval2re is false and a payer guid is set. A
            // missing row gives false.
            return check != null && !check.Aval2re && check.A2re_PardazandeHTreeGuid != Guid.Empty;
        }
    }
    #endregion

}
