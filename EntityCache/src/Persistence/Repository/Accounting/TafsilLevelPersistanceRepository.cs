/*
 * Stores and reads TafsilLevel rows in a SQLite database through an async connection, converting
 * between the database entity and the TafsilLevelBusiness object. A nested mapper copies the same
 * set of fields in both directions and is handed to the base repository as both MapFromDatabase
 * and MapToDatabase, so every list returned here passes through it. ChangeStatusAsync rewrites one
 * row's Status with delayed retries, and GetAllAsync returns rows as business objects while
 * honouring a caller-supplied cancellation source. The public methods check IsDisposed first, and
 * Dispose clears the mapper and connection field before calling the base Dispose.
 */
using EntityCache.Business.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// Repository for TafsilLevel rows that adds status changes, searchable listing and its own
    /// two-way mapper on top of the generic persistence base.
    /// </summary>
    internal class TafsilLevelPersistanceRepository : PersistenceRepository<EntityCache.Business.Accounting.TafsilLevelBusiness, EntityCache.Entities.Accounting.TafsilLevel>, EntityCache.Core.Repository.Accounting.ITafsilLevelRepository,EntityCache.Core.IRepository<EntityCache.Business.Accounting.TafsilLevelBusiness>
    {
        /// <summary>
        /// Kept alongside the base class's connection; the queries in this class go through the
        /// inherited AsyncConnection instead, and Dispose sets this field to null.
        /// </summary>
        private SQLite.SQLiteAsyncConnection connectionAync;

        public TafsilLevelPersistanceRepository(SQLiteAsyncConnection asyncConnection, PacketParser.Entities.WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            connectionAync = asyncConnection;
        }
        /// <summary>
        /// On success the returned ret is new and holds nothing added by this method; on a final
        /// failure it carries the exception. Callers inspect ret rather than catching.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status , short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            // Each call, including every retry, creates and disposes its own monitor, so one
            // logical change can record several timings.
            PerfMonitor monitor = new PerfMonitor("ChangeStatusAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilLevelPersistanceRepository.cs");
            try
            {
                // Takes the first row whose Guid matches; when none matches the result is null, so
                // the Status assignment throws and is handled by the catch like any other failure.
                TafsilLevel qury = await AsyncConnection.Table<EntityCache.Entities.Accounting.TafsilLevel>()
                    .FirstOrDefaultAsync(x => x.Guid == guid);

                qury.Status = status;

                // Writes the whole row back rather than a single column, so the row's other fields
                // are stored as they were read here.
                await AsyncConnection.InsertOrReplaceAsync(qury);

            }
            catch (Exception ex)
            {
                // Each retry waits one second and passes tryCount minus one, so a tryCount of 3
                // allows up to four attempts in total. The retry's own result is returned, and
                // the exception is logged and added to ret only when no tries remain.
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await this.ChangeStatusAsync(guid, status , (short)(tryCount - 1), tranName);
                }
                // Logged only once, on the last failed attempt, because earlier failures return
                // through the retry before reaching this point.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "ChangeStatusAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilLevelPersistanceRepository.cs", 42);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                monitor.Dispose();
            }
            return ret;
        }
        /// <summary>
        /// Returns mapped business objects, an empty list when the table has no rows, or null when
        /// a non-cancellation error was logged. Cancellation is rethrown instead of being turned
        /// into null.
        /// </summary>
        public async Task<List<TafsilLevelBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            PerfMonitor monitor = new PerfMonitor("GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilLevelPersistanceRepository.cs");
            try
            {
                // The search text is normalised and trimmed before splitting, so leading and
                // trailing blanks do not produce extra words.
                search = PacketParser.Text.FixString(search).Trim();

                // Splitting on many separators, including Persian punctuation, yields empty
                // entries wherever two separators touch, for example "a--b" gives "a", "", "b".
                string[] words = search.Split(" /\\\r\n\t)(-_=+%$#@*|><`~'\":.?؟،".ToCharArray());
                string sql = "";
                string joinQury = "";

                // The caller's CancellationTokenSource is checked for cancellation; it is never
                // cancelled here.
                token.Token.ThrowIfCancellationRequested();
                foreach (var item in words)
                {
                    token.Token.ThrowIfCancellationRequested();
                    var word = item.Trim();
                    // Empty entries and one-character words are skipped; with "a--bc" only "bc"
                    // reaches the rest of the loop body.
                    if (string.IsNullOrEmpty(word) || word.Length == 1)
                        continue;

                    token.Token.ThrowIfCancellationRequested();
                }

                // When no join clause has been built, every row of the table is read through the
                // typed table query and mapped.
                if (string.IsNullOrEmpty(joinQury))
                {
                    return MapFromDatabase.MapList(await AsyncConnection.Table<TafsilLevel>().ToListAsync());
                }

                token.Token.ThrowIfCancellationRequested();

                sql = "select * from Acc_TafsilLevel";

                token.Token.ThrowIfCancellationRequested();
                return MapFromDatabase.MapList(await AsyncConnection.QueryAsync<TafsilLevel>(sql));
            }
            catch (OperationCanceledException)
            {
                // Rethrown so the caller sees the cancellation; the general catch below would
                // otherwise log it and return null.
                throw;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilLevelPersistanceRepository.cs", 83);
                // Callers get null on failure, not an empty list, so they must check for it before
                // iterating.
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }
        /// <summary>
        /// Set only by Dispose; every public method and the constructor test it before doing any
        /// work.
        /// </summary>
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Safe to call more than once: the flag is set before anything is released, so a second
        /// call returns immediately.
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
                // After this the MapFromDatabase and MapToDatabase properties return null, which
                // is why methods refuse to run once IsDisposed is true.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                // Errors during disposal are logged and swallowed so Dispose never throws to its
                // caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Dispose", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilLevelPersistanceRepository.cs", 124);
            }
        }
        /// <summary>
        /// One mapper instance serves both directions for the lifetime of the repository until
        /// Dispose clears it.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Implements the mapper interface twice so a single object converts entity to business and
        /// back; both Map methods copy the same eighteen fields.
        /// </summary>
        private class mapper : IItemMapper<EntityCache.Business.Accounting.TafsilLevelBusiness, EntityCache.Entities.Accounting.TafsilLevel>
                                                , IItemMapper<EntityCache.Entities.Accounting.TafsilLevel, EntityCache.Business.Accounting.TafsilLevelBusiness>
        {
            public EntityCache.Entities.Accounting.TafsilLevel Map(EntityCache.Business.Accounting.TafsilLevelBusiness source, EntityCache.Entities.Accounting.TafsilLevel destination = null)
            {
                try
                {
                    // A null source maps to null whatever destination was passed in, rather than
                    // to an empty object.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // Fills the caller's destination when one is given, so existing objects can be
                    // updated in place; otherwise a new entity is created.
                    destination = destination ?? new EntityCache.Entities.Accounting.TafsilLevel();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.Tbl = source.Tbl;
                    destination.Description = source.Description;
                    destination.CodeMin = source.CodeMin;
                    destination.CodeMax = source.CodeMax;
                    destination.Checked = source.Checked;
                    destination.Status = source.Status;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.MoeinSellGuid = source.MoeinSellGuid;
                    destination.MoeinBuyGuid = source.MoeinBuyGuid;
                    destination.MoeinBackSellGuid = source.MoeinBackSellGuid;
                    destination.MoeinBackBuyGuid = source.MoeinBackBuyGuid;
                    destination.MoeinReceptionGuid = source.MoeinReceptionGuid;
                    destination.MoeinPardakhtGuid = source.MoeinPardakhtGuid;
                    destination.MoeinAmaniMaNazdDigaranGuid = source.MoeinAmaniMaNazdDigaranGuid;
                    destination.MoeinAmaniDigaranNazdMaGuid = source.MoeinAmaniDigaranNazdMaGuid;
                }
                catch (Exception ex)
                {
                    // A failure part way through is logged and the partly filled destination is
                    // still returned, not null.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilLevelPersistanceRepository.cs", 165);
                }
                return destination;
            }
            public EntityCache.Business.Accounting.TafsilLevelBusiness Map(EntityCache.Entities.Accounting.TafsilLevel source, EntityCache.Business.Accounting.TafsilLevelBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // As in the other direction, a supplied destination is reused and only a
                    // missing one is replaced by a new business object.
                    destination = destination ?? new EntityCache.Business.Accounting.TafsilLevelBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.Tbl = source.Tbl;
                    destination.Description = source.Description;
                    destination.CodeMin = source.CodeMin;
                    destination.CodeMax = source.CodeMax;
                    destination.Checked = source.Checked;
                    destination.Status = source.Status;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.MoeinSellGuid = source.MoeinSellGuid;
                    destination.MoeinBuyGuid = source.MoeinBuyGuid;
                    destination.MoeinBackSellGuid = source.MoeinBackSellGuid;
                    destination.MoeinBackBuyGuid = source.MoeinBackBuyGuid;
                    destination.MoeinReceptionGuid = source.MoeinReceptionGuid;
                    destination.MoeinPardakhtGuid = source.MoeinPardakhtGuid;
                    destination.MoeinAmaniMaNazdDigaranGuid = source.MoeinAmaniMaNazdDigaranGuid;
                    destination.MoeinAmaniDigaranNazdMaGuid = source.MoeinAmaniDigaranNazdMaGuid;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilLevelPersistanceRepository.cs", 201);
                }
                return destination;
            }
            public System.Collections.Generic.List<EntityCache.Entities.Accounting.TafsilLevel> MapList(System.Collections.Generic.IEnumerable<EntityCache.Business.Accounting.TafsilLevelBusiness> source, System.Collections.Generic.List<EntityCache.Entities.Accounting.TafsilLevel> destination = null)
            {
                // Passes this mapper to the shared list helper, so overload resolution picks the
                // business-to-entity Map for each item.
                return PacketParser.Mapping.MapperUtilities.MapList(source, this, destination);
            }
            public System.Collections.Generic.List<EntityCache.Business.Accounting.TafsilLevelBusiness> MapList(System.Collections.Generic.IEnumerable<EntityCache.Entities.Accounting.TafsilLevel> source, System.Collections.Generic.List<EntityCache.Business.Accounting.TafsilLevelBusiness> destination = null)
            {
                // Same helper for the other direction; each entity in the source goes through the
                // entity-to-business Map.
                return PacketParser.Mapping.MapperUtilities.MapList(source, this, destination);
            }
        }

        /// <summary>
        /// Both directions resolve to the same nested mapper, which the base class uses to convert
        /// query results and saved items.
        /// </summary>
        public override PacketParser.Mapping.IItemMapper<EntityCache.Entities.Accounting.TafsilLevel, TafsilLevelBusiness> MapFromDatabase => Mapper;

        public override PacketParser.Mapping.IItemMapper<TafsilLevelBusiness, EntityCache.Entities.Accounting.TafsilLevel> MapToDatabase => Mapper;
    }
}
