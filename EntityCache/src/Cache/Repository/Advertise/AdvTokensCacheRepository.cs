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
    /// Caches AdvTokens items by Guid in a timed cache; the other lookups read the database repository.
    /// </summary>
    public class AdvTokensCacheRepository : CacheRepository<AdvTokensBusiness>, IAdvTokensRepository
    {
        private IAdvTokensRepository _dbRepository;

        public AdvTokensCacheRepository(IAdvTokensRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, AdvTokensBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, AdvTokensBusiness> TimingCache { get; set; }

        public override IItemMapper<AdvTokensBusiness, AdvTokensBusiness> Mapper => AdvTokensMapper.Instance;

        public Task<AdvTokensBusiness> GetBySimCardAsync(long simCardNumber,AdvertiseType type)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetBySimCardAsync(simCardNumber, type);
        }

        public Task<List<AdvTokensBusiness>> GetAllAsync(long simcardNumber)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(simcardNumber);
        }

        public Task<List<AdvTokensBusiness>> GetAllAsync(long simcardNumber, AdvertiseType type)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(simcardNumber, type);
        }

        public Task<List<AdvTokensBusiness>> GetAllAsync(AdvertiseType type)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(type);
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
