using EntityCache.Business.Advertise;
using EntityCache.Business;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Advertise;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace EntityCache.Cache.Repository.Advertise
{
    /// <summary>
    /// Caches Region items by Guid in a timed cache; the other lookups read the database repository.
    /// </summary>
    public class RegionCacheRepository : CacheRepository<RegionBusiness>, IRegionRepository
    {
        private IRegionRepository _dbRepository;

        public RegionCacheRepository(IRegionRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, RegionBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, RegionBusiness> TimingCache { get; set; }

        public override IItemMapper<RegionBusiness, RegionBusiness> Mapper => RegionMapper.Instance;

        public Task<List<RegionBusiness>> GetAllAsync(Guid cityGuid, AdvertiseType type)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(cityGuid, type);
        }

        public Task<ReturnedSaveFuncInfo> RemoveByTypeAsync(AdvertiseType type, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.RemoveByTypeAsync(type, tryCount, tranName);
        }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                _dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
