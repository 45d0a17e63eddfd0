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
    /// Caches ChatNumber items by Guid in a timed cache; the other lookups read the database repository.
    /// </summary>
    public class ChatNumberCacheRepository : CacheRepository<ChatNumberBusiness>, IChatNumberRepository
    {
        private IChatNumberRepository _dbRepository;

        public ChatNumberCacheRepository(IChatNumberRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, ChatNumberBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, ChatNumberBusiness> TimingCache { get; set; }

        public override IItemMapper<ChatNumberBusiness, ChatNumberBusiness> Mapper => ChatNumbersMapper.Instance;

        public Task<bool> CheckNumber(string number)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.CheckNumber(number);
        }

        public Task<List<ChatNumberBusiness>> GetAllAsyncBySp()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsyncBySp();
        }

        public Task<List<string>> GetAllCities()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllCities();
        }

        public Task<List<string>> GetAllCategories()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllCategories();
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
