/*
 * Stores and reads GardeshTafsil rows in SQLite and hands them to callers as GardeshTafsilBusiness
 * objects. GetAsync filters rows by tafsil guid, with optional date, moein and kol filters, and
 * maps the results through the nested mapper. DeleteRangeAsync and SaveRangeAsync both take the
 * shared Locks.DbSemaphore before touching the database. On an exception they retry themselves
 * after a one-second pause while tryCount stays above zero. After Dispose, those two methods throw
 * ObjectDisposedException, and GetAsync logs and returns null.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using System.Collections.Generic;

namespace EntityCache.Persistence.Repository
{
    public class GardeshTafsilPersistanceRepository : PersistenceRepository<GardeshTafsilBusiness, GardeshTafsil>, IGardeshTafsilRepository
    {

        #region IDisposable

        /// <summary>
        /// Keeps the constructor's connection, which GetAsync and SaveRangeAsync use directly.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;
        /// <summary>
        /// One instance serves both mapping directions; Dispose sets it to null, so MapFromDatabase
        /// and MapToDatabase return null afterwards.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public GardeshTafsilPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
            connectionAync = asyncConnection;
        }

        /// <summary>
        /// Each nullable filter is skipped when null, so only tafsilGuid always applies. The date
        /// bounds are strict, so a row dated exactly Date1 or Date2 is left out. Any exception,
        /// including the disposed check, is logged and yields null rather than an empty list.
        /// </summary>
        public async Task<List<GardeshTafsilBusiness>> GetAsync(Guid tafsilGuid, DateTime? Date1 = null, DateTime? Date2 = null, Guid? moeinGuid = null, Guid? kolGuid = null)
        {
            try
            {
                // This throw sits inside the try, so the catch below logs it and returns null
                // instead of letting it reach the caller.
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);

                var result = await connectionAync.Table<GardeshTafsil>()
                    .Where(p =>
                                  p.TafsilGuid == tafsilGuid
                               && (Date1 == null || p.Date > Date1)
                               && (Date2 == null || p.Date < Date2)
                               && (moeinGuid == null || p.MoeinGuid == moeinGuid)
                               && (kolGuid == null || p.KolGuid == kolGuid)
                    ).ToListAsync();
                // Converts each database row into a business object through the mapper behind
                // MapFromDatabase.
                return MapFromDatabase.MapList(result);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Callers must treat null as a failure, distinct from an empty list meaning no
                // matching rows.
                return null;
            }
        }
        public Task<List<GardeshTafsilBusiness>> GetFromVSanadDetAsync(List<Guid> listTafsilGuid, int top, DateTime? Date1 = null, DateTime? Date2 = null, List<Guid> listMoeinGuid = null, Guid? kolGuid = null)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Rows are selected by tafsilGuid alone; kolGuid, moeinGuid and tranName are only passed
        /// along to retries.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> kolGuid, IEnumerable<Guid> moeinGuid, IEnumerable<Guid> tafsilGuid, short tryCount, string tranName, CancellationToken token)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (PerfMonitor monitor = new PerfMonitor())
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                // Records the last step reached, so the error log shows where a failure happened.
                int line = 0;
                try
                {
                    line = 1;
                    // With null or empty guids, returns an empty result without waiting for the
                    // semaphore.
                    if (tafsilGuid == null || !tafsilGuid.Any())
                        return ret;

                    line = 2;
                    try
                    {

                        line = 3;
                        // The wait is inside the try whose finally releases the semaphore, so
                        // every exit path from here releases it once.
                        await Locks.DbSemaphore.WaitAsync();

                        line = 4;
                        // Cancellation is checked only once, after the lock is held; the delete
                        // below then runs to completion.
                        if (token.IsCancellationRequested)
                            return ret.AddError("token Canceled!");

                        line = 5;
                        // Deletes every row whose TafsilGuid is in the given set.
                        await AsyncConnection.Table<GardeshTafsil>().DeleteAsync(x => tafsilGuid.Contains(x.TafsilGuid));

                        line = 6;
                    }
                    finally { Locks.DbSemaphore.Release(); }

                }
                catch (Exception ex)
                {
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // The retry's result is returned, so a later successful retry reports
                        // success. Each level waits one second, so tryCount 3 adds
                        // at least three seconds before the outermost call returns.
                        return await this.DeleteRangeAsync(kolGuid, moeinGuid, tafsilGuid, --tryCount, tranName, token);
                    }
                    // Reached only when tryCount is zero. For example, a failure in the delete
                    // call logs "Line:5".
                    WebErrorLog.ErrorLogInstance.StartLog(ex,
                        $"Line:{line}");
                    // The exception goes back to the caller inside ret rather than being thrown.
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }
        }
        /// <summary>
        /// Maps the business items to rows before locking, then writes every row inside one
        /// savepoint while holding the shared semaphore.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<GardeshTafsilBusiness> hesabItem1, short tryCount, string tranName, CancellationToken token)
        {

            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (PerfMonitor monitor = new PerfMonitor())
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

                try
                {
                    // Mapping happens outside the lock, so a slow conversion does not block other
                    // database work.
                    var temps = MapToDatabase.MapList(hesabItem1?.ToList());

                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        // All inserts run on the connection inside a single savepoint callback.
                        await this.connectionAync.RunInSavepointAsync((tran) =>
                        {
                            foreach (var item in temps)
                            {
                                // Stops the loop and records an error, returning from the callback
                                // instead of throwing, so this path does not reach the retry logic
                                // below.
                                if (ret.HasError || token.IsCancellationRequested)
                                {
                                    ret.AddError("Token Canceled!");
                                    return;
                                }
                                // A row with the same primary key as an existing one replaces it,
                                // so saving the same item twice does not fail.
                                tran.InsertOrReplace(item);
                            }
                        });
                    }
                    finally { Locks.DbSemaphore.Release(); }
                }
                catch (Exception ex)
                {
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // The retry maps hesabItem1 again from scratch and waits for the semaphore
                        // again. Its result is returned.
                        return await this.SaveRangeAsync(hesabItem1, --tryCount, tranName, token);
                    }
                    // Reached once retries are used up; the exception is stored in ret for the
                    // caller.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }

                return ret;
            }
        }

        /// <summary>
        /// Set only by Dispose; the data methods check it before doing any work.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// A repeated call returns at once. The flag is set before base.Dispose, so even if that
        /// throws, later calls skip. Exceptions are logged and not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;
                // After this, mapping through this repository is no longer possible.
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        #region Mapper

        /// <summary>
        /// Both directions return the same mapper object, which implements both interfaces.
        /// </summary>
        public override IItemMapper<GardeshTafsil, GardeshTafsilBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<GardeshTafsilBusiness, GardeshTafsil> MapToDatabase => Mapper;

        /// <summary>
        /// Copies the same field set one to one in either direction between the database row and
        /// the business object.
        /// </summary>
        private class mapper : IItemMapper<GardeshTafsilBusiness, GardeshTafsil>, IItemMapper<GardeshTafsil, GardeshTafsilBusiness>
        {
            /// <summary>
            /// A null source gives null. Otherwise it fills the given destination, or a new row
            /// when none is passed. If a copy step throws, the exception is logged and the partly
            /// filled destination is returned.
            /// </summary>
            public GardeshTafsil Map(GardeshTafsilBusiness source, GardeshTafsil destination = null)
            {

                try
                {
                    if (source == null) { destination = null; return destination; }
                    if (destination == null) destination = new GardeshTafsil();


                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Date = source.Date;
                    destination.DepotGuid = source.DepotGuid;
                    destination.Description = source.Description;
                    destination.AsGuid = source.AsGuid;
                    destination.AsType = source.AsType;
                    destination.EnAsType = source.EnAsType;
                    destination.AsTypeEnum = source.AsTypeEnum;
                    destination.Debit = source.Debit;
                    destination.Credit = source.Credit;
                    destination.SanadNO = source.SanadNO;
                    destination.SanadSt = source.SanadSt;
                    destination.Serial = source.Serial;
                    destination.Price = source.Price;
                    destination.Discount = source.Discount;
                    destination.Id2 = source.Id2;
                    destination.QT = source.QT;
                    destination.QT2 = source.QT2;
                    destination.Bazaryab = source.Bazaryab;
                    destination.VGuid = source.VGuid;
                    destination.PrdGuid = source.PrdGuid;
                    destination.TypeGuid = source.TypeGuid;
                    destination.SanadDesc = source.SanadDesc;
                    destination.DateMoaser = source.DateMoaser;
                    destination.DateMoaserSh = source.DateMoaserSh;
                    destination.Rem = source.Rem;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.RowDesc = source.RowDesc;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.KolGuid = source.KolGuid;
                    destination.UGuid = source.UGuid;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Reverse direction with the same null handling, field list and partial-result
            /// behaviour as the other Map.
            /// </summary>
            public GardeshTafsilBusiness Map(GardeshTafsil source, GardeshTafsilBusiness destination = null)
            {
                try
                {
                    if (source == null) { destination = null; return destination; }
                    if (destination == null) destination = new GardeshTafsilBusiness();


                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Date = source.Date;
                    destination.DepotGuid = source.DepotGuid;
                    destination.Description = source.Description;
                    destination.AsGuid = source.AsGuid;
                    destination.AsType = source.AsType;
                    destination.EnAsType = source.EnAsType;
                    destination.AsTypeEnum = source.AsTypeEnum;
                    destination.Debit = source.Debit;
                    destination.Credit = source.Credit;
                    destination.SanadNO = source.SanadNO;
                    destination.SanadSt = source.SanadSt;
                    destination.Serial = source.Serial;
                    destination.Price = source.Price;
                    destination.Discount = source.Discount;
                    destination.Id2 = source.Id2;
                    destination.QT = source.QT;
                    destination.QT2 = source.QT2;
                    destination.Bazaryab = source.Bazaryab;
                    destination.VGuid = source.VGuid;
                    destination.PrdGuid = source.PrdGuid;
                    destination.TypeGuid = source.TypeGuid;
                    destination.SanadDesc = source.SanadDesc;
                    destination.DateMoaser = source.DateMoaser;
                    destination.DateMoaserSh = source.DateMoaserSh;
                    destination.Rem = source.Rem;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.RowDesc = source.RowDesc;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.KolGuid = source.KolGuid;
                    destination.UGuid = source.UGuid;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// Hands the list work to MapperUtilities, passing this mapper for each item; the
            /// overload is chosen by the source element type.
            /// </summary>
            public List<GardeshTafsil> MapList(IEnumerable<GardeshTafsilBusiness> source, List<GardeshTafsil> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            /// <summary>
            /// Database-to-business counterpart, used by GetAsync through MapFromDatabase.
            /// </summary>
            public List<GardeshTafsilBusiness> MapList(IEnumerable<GardeshTafsil> source, List<GardeshTafsilBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        #endregion

    }
}
