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
    /// Caches City items by Guid in a timed cache; the other lookups read the database repository.
    /// </summary>
    public class CityCacheRepository : CacheRepository<CityBusiness>, ICityRepository
    {
        private ICityRepository _dbRepository;

        public CityCacheRepository(ICityRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, CityBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, CityBusiness> TimingCache { get; set; }

        public override IItemMapper<CityBusiness, CityBusiness> Mapper => CityMapper.Instance;

        public Task<List<CityBusiness>> GetAllAsync(Guid stateGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(stateGuid);
        }

        public Task<List<CityBusiness>> GetAllAsync(string search, Guid StateGuid, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(search, StateGuid, token, getStatusFalse);
        }

        public Task<CityBusiness> GetAsync(string Name)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(Name);
        }

        public Task UpdateAllCityChecked(AdvertiseType type, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.UpdateAllCityChecked(type, tryCount, tranName);
        }

        public Task<bool> CheckNameAsync(string name, Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.CheckNameAsync(name, guid);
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
