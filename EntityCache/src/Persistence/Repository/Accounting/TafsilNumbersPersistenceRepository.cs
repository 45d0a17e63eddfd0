/*
 * Reads and deletes the numbers linked to detail accounts in the local SQLite cache, looked up by
 * account guid, OriginalNumber or CalcedNumber. Each read queries the table through the connection
 * kept in connectionAync, converts rows to business objects through the shared mapper instance,
 * and returns null after a logged error. Each delete runs in a try block that, on failure, waits a
 * second and calls itself again with tryCount lowered by one, then logs once no tries remain.
 * Every query and delete method checks IsDisposed first, so Dispose must come last; it clears both
 * the connection and the mapper.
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
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// Repository for numbers attached to detail accounts in the local SQLite cache. Rows have no
    /// Guid of their own; they are found through TafsilGuid, OriginalNumber or CalcedNumber. Every
    /// public member throws ObjectDisposedException once Dispose has run.
    /// </summary>
    public class TafsilNumbersPersistenceRepository : PersistenceNoGuidRepository<EntityCache.Business.Accounting.TafsilNumberBusiness, EntityCache.Entities.Accounting.TafsilNumbers>, EntityCache.Core.Repository.Accounting.ITafsilNumberRepository
                                                        , EntityCache.Core.INoGuidRepository<EntityCache.Business.Accounting.TafsilNumberBusiness>
    {
        /// <summary>
        /// Holds the same connection the constructor also hands to the base class; every query and
        /// delete in this class goes through it, and Dispose sets it to null.
        /// </summary>
        private SQLite.SQLiteAsyncConnection connectionAync;

        public TafsilNumbersPersistenceRepository(SQLiteAsyncConnection asyncConnection, PacketParser.Entities.WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            connectionAync = asyncConnection;
        }
        /// <summary>
        /// گرفتن همة شماره هایی که متعلق به این تفصیل است
        /// </summary>
        public async Task<List<TafsilNumberBusiness>> GetAllAsync(Guid tafsilGuid)
        {
            // Checked before the PerfMonitor is created, so a disposed repository throws without a
            // timing entry or a log entry.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Created outside the try block and disposed in finally, so the monitor is closed on
            // success, on a logged error and on early return alike.
            PerfMonitor monitor = new PerfMonitor("GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs");
            try
            {
                // sqlite-net turns the Where lambda into a SQL WHERE on TafsilGuid; an account
                // with no numbers gives an empty row list rather than an error.
                List<EntityCache.Entities.Accounting.TafsilNumbers> querys = await connectionAync.Table<EntityCache.Entities.Accounting.TafsilNumbers>()
                                                                                              .Where(x => x.TafsilGuid == tafsilGuid)
                                                                                              .ToListAsync();
                // MapList sends each row through the mapper's entity-to-business Map, so each
                // result item carries the five copied fields.
                return MapFromDatabase.MapList(querys);
            }
            catch (Exception ex)
            {
                // Failures are logged and null is returned, so callers have to tell null (an
                // error) apart from an empty list (no numbers).
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetAllAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 33);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }

        }


        /// <summary>
        /// Matches on OriginalNumber. More than one account can hold the same number, so a list is
        /// returned. Like the other reads, it returns null after a logged error.
        /// </summary>
        public async Task<List<TafsilNumberBusiness>> GetInfoAsync(long number)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            PerfMonitor monitor = new PerfMonitor("GetInfoAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs");
            try
            {
                // Exact equality on the long value: a search for 1205 does not match a row whose
                // OriginalNumber is 12050.
                List<EntityCache.Entities.Accounting.TafsilNumbers> querys = await connectionAync.Table<EntityCache.Entities.Accounting.TafsilNumbers>()
                                                                                              .Where(p => p.OriginalNumber == number)
                                                                                              .ToListAsync();
                return MapFromDatabase.MapList(querys);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetInfoAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 53);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Same as GetInfoAsync, but matches on CalcedNumber instead of OriginalNumber.
        /// </summary>
        public async Task<List<TafsilNumberBusiness>> GetInfoByCalcNumberAsync(long number)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            PerfMonitor monitor = new PerfMonitor("GetInfoByCalcNumberAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs");

            try
            {
                // Same query shape as GetInfoAsync with only the compared column changed, so a
                // number can match here and not there when the two columns hold different values.
                List<EntityCache.Entities.Accounting.TafsilNumbers> querys = await connectionAync.Table<EntityCache.Entities.Accounting.TafsilNumbers>()
                                                                                              .Where(p => p.CalcedNumber == number)
                                                                                              .ToListAsync();
                return MapFromDatabase.MapList(querys);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetInfoByCalcNumberAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 70);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Deletes the numbers of each listed account in turn, with no transaction around the loop.
        /// If one delete fails, earlier deletes stay done, and the retry starts again from the
        /// first guid.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(List<Guid> tafsilGuids, short tryCount, string tranName)
        {
            // Records progress for the error log: 1 means the deletes had started, 2 means they
            // all finished.
            int line = 0;
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            PerfMonitor monitor = new PerfMonitor("RemoveAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs");
            try
            {
                line = 1;
                // An empty list runs no deletes and returns an empty ReturnedSaveFuncInfo. A guid
                // listed twice deletes nothing the second time. A null list throws inside the try,
                // so it is logged and retried like a database failure.
                foreach (var item in tafsilGuids)
                {
                    // Each DeleteAsync is a separate statement awaited before the next guid, so
                    // deletes run one at a time in list order.
                    await connectionAync.Table<EntityCache.Entities.Accounting.TafsilNumbers>()
                        .DeleteAsync(q => q.TafsilGuid == item);
                }
                line = 2;
            }
            catch (Exception ex)
            {
                // The only statements between the two marker assignments are the deletes and the
                // enumeration of the list, so a failure caught here logs line:1.
                WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("line:{0}", line), "RemoveAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 90);
                // Each retry waits one second and passes tryCount minus one. Its result is
                // returned, and this method always returns an empty ReturnedSaveFuncInfo, so
                // failures are visible only in the log.
                if (tryCount > 0)
                {
                    // The retry is awaited here, so the caller's task completes only after every
                    // retry has finished.
                    await Task.Delay(1000);
                    return await this.RemoveAsync(tafsilGuids, (short)(tryCount - 1), tranName);
                    line = 3;
                }
                // A failure is logged twice, once above with the progress marker and once here.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "RemoveAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 97);
            }
            finally
            {
                monitor.Dispose();
            }
            return new ReturnedSaveFuncInfo();
        }


        /// <summary>
        /// Deletes every number belonging to one account. Deleting when no rows match is not an
        /// error.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid tafsilGuid, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            int line = 0;
            PerfMonitor monitor = new PerfMonitor("RemoveAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs");
            try
            {
                line = 1;
                // One DELETE statement on TafsilGuid, which SQLite applies as a whole, unlike the
                // list overload's series of separate deletes.
                await connectionAync.Table<EntityCache.Entities.Accounting.TafsilNumbers>()
                                    .DeleteAsync(p => p.TafsilGuid == tafsilGuid);
                line = 2;
            }
            catch (Exception ex)
            {
                // Logged on every failed attempt, retried ones included. With tryCount 2 and three
                // failures this writes three entries here plus one more below, four in all.
                WebErrorLog.ErrorLogInstance.StartLog(ex, string.Format("line:{0}", line), "RemoveAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 117);

                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await this.RemoveAsync(tafsilGuid, (short)(tryCount - 1), tranName);
                }
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "RemoveAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 124);
            }
            finally
            {
                monitor.Dispose();
            }
            return new ReturnedSaveFuncInfo();
        }

        /// <summary>
        /// Deletes only the row that has both this account and this OriginalNumber. Rows of the
        /// same account with other numbers are kept.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid tafsilGuid, long Number, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            PerfMonitor monitor = new PerfMonitor("RemoveAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs");
            try
            {
                // Both conditions must hold: with rows (A,100), (A,200) and (B,100), removing A
                // with 100 deletes only the first row. Matching nothing is not an error.
                await connectionAync.Table<EntityCache.Entities.Accounting.TafsilNumbers>()
                   .DeleteAsync(p => p.TafsilGuid == tafsilGuid && p.OriginalNumber == Number);
            }
            catch (Exception ex)
            {
                // Each retry waits one second and passes tryCount minus one; the outcome of the
                // retry is returned to the caller.
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await this.RemoveAsync(tafsilGuid, Number, (short)(tryCount - 1), tranName);
                }
                // Unlike the other two overloads, this one logs only after the last retry, so
                // earlier failed attempts leave no log entry.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "RemoveAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 146);
            }
            finally
            {
                monitor.Dispose();
            }
            return new ReturnedSaveFuncInfo();
        }
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Idempotent: a second call returns at once. Exceptions raised during disposal are logged,
        /// not thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // IsDisposed is set before the fields are cleared and before base.Dispose, so even
                // when a later step throws and is logged, the repository stays marked disposed and
                // its methods keep throwing ObjectDisposedException.
                IsDisposed = true;
                connectionAync = null;
                // After this, MapFromDatabase and MapToDatabase return null; the disposal checks
                // in this class's methods stop them from reaching that null mapper.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Dispose", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 164);
            }
        }
        /// <summary>
        /// One mapper instance serves both directions through MapFromDatabase and MapToDatabase; it
        /// has no fields, so reusing it across calls carries no state between them.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Copies five fields in both directions. Both Map methods must be kept in step when a
        /// field is added.
        /// </summary>
        private class mapper : IItemMapper<EntityCache.Business.Accounting.TafsilNumberBusiness, EntityCache.Entities.Accounting.TafsilNumbers>, IItemMapper<EntityCache.Entities.Accounting.TafsilNumbers, EntityCache.Business.Accounting.TafsilNumberBusiness>
        {
            public EntityCache.Entities.Accounting.TafsilNumbers Map(EntityCache.Business.Accounting.TafsilNumberBusiness source, EntityCache.Entities.Accounting.TafsilNumbers destination = null)
            {
                try
                {
                    // A null source gives null, even when a destination was supplied.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // A supplied destination is filled in place and returned; otherwise a new row
                    // object is made.
                    destination = destination ?? new EntityCache.Entities.Accounting.TafsilNumbers();
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.OriginalNumber = source.OriginalNumber;
                    destination.CalcedNumber = source.CalcedNumber;
                    destination.Prefix = source.Prefix;
                    destination.Title = source.Title;
                }
                catch (Exception ex)
                {
                    // On an exception the partly filled destination is still returned after
                    // logging.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 192);
                }
                return destination;
            }
            public EntityCache.Business.Accounting.TafsilNumberBusiness Map(EntityCache.Entities.Accounting.TafsilNumbers source, EntityCache.Business.Accounting.TafsilNumberBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    // Mirror of the method above: a caller-supplied business object is updated in
                    // place, so any of its properties outside these five keep their earlier
                    // values.
                    destination = destination ?? new EntityCache.Business.Accounting.TafsilNumberBusiness();
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.OriginalNumber = source.OriginalNumber;
                    destination.CalcedNumber = source.CalcedNumber;
                    destination.Prefix = source.Prefix;
                    destination.Title = source.Title;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Map", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Persistence\\Repository\\Accounting\\TafsilNumbersPersistenceRepository.cs", 215);
                }
                return destination;
            }
            /// <summary>
            /// The overload is chosen by element type: business items become rows here and rows
            /// become business items below; both hand this mapper and the optional destination list
            /// to MapperUtilities.MapList.
            /// </summary>
            public System.Collections.Generic.List<EntityCache.Entities.Accounting.TafsilNumbers> MapList(System.Collections.Generic.IEnumerable<EntityCache.Business.Accounting.TafsilNumberBusiness> source, System.Collections.Generic.List<EntityCache.Entities.Accounting.TafsilNumbers> destination = null)
            {
                return PacketParser.Mapping.MapperUtilities.MapList(source, this, destination);
            }
            public System.Collections.Generic.List<EntityCache.Business.Accounting.TafsilNumberBusiness> MapList(System.Collections.Generic.IEnumerable<EntityCache.Entities.Accounting.TafsilNumbers> source, System.Collections.Generic.List<EntityCache.Business.Accounting.TafsilNumberBusiness> destination = null)
            {
                return PacketParser.Mapping.MapperUtilities.MapList(source, this, destination);
            }
        }

        /// <summary>
        /// Both properties return the same Mapper object, each typed as one of its two interfaces;
        /// the reads in this class go through MapFromDatabase.
        /// </summary>
        public override PacketParser.Mapping.IItemMapper<EntityCache.Entities.Accounting.TafsilNumbers, TafsilNumberBusiness> MapFromDatabase => Mapper;

        public override PacketParser.Mapping.IItemMapper<TafsilNumberBusiness, EntityCache.Entities.Accounting.TafsilNumbers> MapToDatabase => Mapper;
    }
}
