/*
 * Persists RasGiriDet detail rows, each tied to a master record by MasterGuid, and reads, deletes
 * and saves them as a group for one master. Reads query the stored SQLite connection directly and
 * map results to business objects through the private two-way mapper. Deletes hold
 * Locks.DbSemaphore around the SQLite call, and saves pass straight to the base class. Failures
 * are logged: the read reports them by returning null, the delete by adding the exception to the
 * returned ReturnedSaveFuncInfo. After Dispose the mapper is cleared and reads throw
 * ObjectDisposedException.
 */
namespace EntityCache.Persistence.Repository
{
    using PacketParser.Entities;
    using PacketParser.Mapping;
    using SQLite;
    using System;
    using System.Threading.Tasks;
    using EntityCache.Core.Repository;
    using EntityCache.Entities;
    using EntityCache.Business;
    using System.Collections.Generic;
    using System.Linq;
    using PacketParser.BusinessLayer;

    public class RasGiriDetPersistanceRepository : PersistenceRepository<RasGiriDetBusiness, RasGiriDet>, IRasGiriDetRepository
    {
        /// <summary>
        /// The same connection that is handed to the base; kept here for the MasterGuid query.
        /// </summary>
        SQLiteAsyncConnection connectionAync;
        private mapper Mapper { get; set; } = new mapper();
        public RasGiriDetPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            connectionAync = asyncConnection;
        }

        /// <summary>
        /// Returns every detail row for one master as business objects. No matching rows give an
        /// empty list, while null means the query or the mapping threw, so callers must treat null
        /// and empty differently.
        /// </summary>
        public async Task<List<RasGiriDetBusiness>> GetAllByMasterGuidAsync(Guid masterGuid)
        {
            // This check sits outside the try, so a disposed repository throws to the caller
            // instead of returning null.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The monitor is disposed whenever the method leaves, including through the return in
            // the catch.
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    // sqlite-net translates the MasterGuid comparison into a SQL WHERE clause, so
                    // only matching rows are read from the table.
                    List<RasGiriDet> dt = await connectionAync.Table<RasGiriDet>().Where(x => x.MasterGuid == masterGuid).ToListAsync();
                    // A fresh list is passed as the destination, so the result never shares a list
                    // with earlier calls.
                    return MapFromDatabase.MapList(dt, new List<RasGiriDetBusiness>());
                }
                catch (Exception x)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(x);
                    return null;
                }
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Runs its body only once because the flag is set first; clearing Mapper makes
        /// MapFromDatabase and MapToDatabase return null afterwards. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception x)
            {
                WebErrorLog.ErrorLogInstance.StartLog(x);
            }
        }

        #region Map
        public override IItemMapper<RasGiriDet, RasGiriDetBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<RasGiriDetBusiness, RasGiriDet> MapToDatabase => Mapper;
        #endregion
        private class mapper : IItemMapper<RasGiriDetBusiness, RasGiriDet>, IItemMapper<RasGiriDet, RasGiriDetBusiness>
        {
            /// <summary>
            /// Copies seven fields, including MasterGuid, which links a detail row to its master
            /// and is the key used by GetAllByMasterGuidAsync and RemoveAllByMasterGuidAsync. A
            /// null source yields null, and a failed copy is logged and returns the partly filled
            /// destination.
            /// </summary>
            public RasGiriDet Map(RasGiriDetBusiness source, RasGiriDet destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new RasGiriDet();
                    destination.Guid = source.Guid;
                    destination.DateM = source.DateM;
                    destination.Price = source.Price;
                    destination.Enheraf = source.Enheraf;
                    destination.Description = source.Description;
                    destination.Modified = source.Modified;
                    destination.MasterGuid = source.MasterGuid;
                }
                catch (Exception x)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(x);
                }
                return destination;
            }

            /// <summary>
            /// Reverse direction of the mapping above, with the same null and failure rules.
            /// </summary>
            public RasGiriDetBusiness Map(RasGiriDet source, RasGiriDetBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new RasGiriDetBusiness();
                    destination.Guid = source.Guid;
                    destination.DateM = source.DateM;
                    destination.Price = source.Price;
                    destination.Enheraf = source.Enheraf;
                    destination.Description = source.Description;
                    destination.Modified = source.Modified;
                    destination.MasterGuid = source.MasterGuid;
                }
                catch (Exception x)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(x);
                }
                return destination;
            }

            public List<RasGiriDet> MapList(IEnumerable<RasGiriDetBusiness> source, List<RasGiriDet> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<RasGiriDetBusiness> MapList(IEnumerable<RasGiriDet> source, List<RasGiriDetBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        /// <summary>
        /// Deletes every row whose MasterGuid matches in a single DeleteAsync call. The returned
        /// info object holds no entry on success and holds the exception on failure.
        /// </summary>
        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> RemoveAllByMasterGuidAsync(Guid masterGuid, short tryCount, string tranName)
        {
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                // The semaphore is taken before the inner try, so the finally releases it only
                // when it was actually acquired. Releasing it in finally frees it even when the
                // delete throws; without this, later waiters on the same semaphore would block.
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    await AsyncConnection.Table<RasGiriDet>().DeleteAsync(x => x.MasterGuid == masterGuid);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // The failure is recorded in the result rather than thrown, so the caller must
                // inspect ret to detect it.
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        /// <summary>
        /// Passes all three arguments unchanged to the base implementation.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveRangeAsync(System.Collections.Generic.List<RasGiriDetBusiness> items, short tryCount, string tranName)
        {
            return base.SaveRangeAsync(items, tryCount, tranName);
        }
    }
}
