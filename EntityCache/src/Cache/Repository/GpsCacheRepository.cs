/*
 * Caches GPS records by Guid on top of SyncCacheRepository and adds a query for records not yet
 * sent plus a bulk removal. Both extra operations go straight to the database repository passed to
 * the constructor, after a disposal check. The TimingCache is built from the GpsMapper singleton
 * and the caching time.
 */
using EntityCache.Business;
using EntityCache.Cache.Repository;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class GpsCacheRepository : SyncCacheRepository<GPSBusiness>, IGpsRepository
    {
        #region Constructor
        public GpsCacheRepository(IGpsRepository dbRepository,int CachingTimeSeconds) : base(dbRepository, CachingTimeSeconds)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Kept as IGpsRepository so the GPS-specific calls need no cast; the constructor's
            // parameter type already guarantees the interface.
            this.dbRepository = dbRepository;
            TimingCache = new TimingCache<Guid, GPSBusiness>(Mapper, CachingTime);
        }
        #endregion

        #region Properties
        private IGpsRepository dbRepository;
        protected override TimingCache<Guid, GPSBusiness> TimingCache { get; set; }
        #endregion

        #region GetAllNotSentAsync
        public async Task<List<GPSBusiness>> GetAllNotSentAsync(int count)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    // count is passed through unchanged. Any exception is logged and becomes a
                    // null result, so callers must handle null as well as an empty list.
                    return await dbRepository.GetAllNotSentAsync(count);
                }
                catch (Exception ex)
                { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
            }
        }
        #endregion

        #region RemoveAllAsync
        public Task<ReturnedSaveFuncInfo> RemoveAllAsync(IEnumerable<Guid> res, short MaxTryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Removal is delegated with the caller's retry limit and transaction name. The
            // returned ReturnedSaveFuncInfo carries the outcome, and TimingCache is not touched
            // here.
            return dbRepository.RemoveAllAsync(res, MaxTryCount, tranName);
        }
        #endregion

        #region Mapping
        public override IItemMapper<GPSBusiness, GPSBusiness> Mapper { get { return GpsMapper.Instance; } }
        #endregion

        #region DisposeMethod
        public override void Dispose()
        {
            try
            {
                // The repository is set to null before base disposal, and any exception is logged
                // and swallowed.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        #endregion
    }
}
