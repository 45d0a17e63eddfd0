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
    /// Caches Advertise items by Guid in a timed cache; the other lookups read the database repository.
    /// </summary>
    public class AdvertiseCacheRepository : CacheRepository<AdvertiseBusiness>, IAdvertiseRepository
    {
        private IAdvertiseRepository _dbRepository;

        public AdvertiseCacheRepository(IAdvertiseRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, AdvertiseBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, AdvertiseBusiness> TimingCache { get; set; }

        public override IItemMapper<AdvertiseBusiness, AdvertiseBusiness> Mapper => AdvertiseMapper.Instance;

        public Task<List<AdvertiseBusiness>> GetAllAsync(Guid groupGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(groupGuid);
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
