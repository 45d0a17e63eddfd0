using EntityCache.Business.Customers;
using EntityCache.Core.Repository;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Customer;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace EntityCache.Cache.Repository
{
    /// <summary>
    /// Caches customer cards by Guid; the other lookups read the database repository.
    /// </summary>
    public class CusCardCacheRepository : CacheRepository<CusCardBusiness>, ICusCardRepository
    {
        private ICusCardRepository _dbRepository;

        public CusCardCacheRepository(ICusCardRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, CusCardBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, CusCardBusiness> TimingCache { get; set; }

        public override IItemMapper<CusCardBusiness, CusCardBusiness> Mapper => CusCardMapper.Instance;

        public Task<List<CusCardBusiness>> GetAllByCusGuidAsync(Guid custGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllByCusGuidAsync(custGuid);
        }

        public Task<List<CusCardBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAllAsync(search, token, getStatusFalse);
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
