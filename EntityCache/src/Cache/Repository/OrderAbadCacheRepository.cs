using EntityCache.Business.OrderDepot;
using EntityCache.Core.Repository;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.OrderDepot;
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
    /// Caches line dimensions by Guid; the other lookups read the database repository.
    /// </summary>
    public class OrderAbadCacheRepository : CacheRepository<OrderAbadBusiness>, IOrderAbadRepository
    {
        private IOrderAbadRepository _dbRepository;

        public OrderAbadCacheRepository(IOrderAbadRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, OrderAbadBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, OrderAbadBusiness> TimingCache { get; set; }

        public override IItemMapper<OrderAbadBusiness, OrderAbadBusiness> Mapper => OrderAbadMapper.Instance;

        public Task<List<OrderAbadBusiness>> GetAsync(Guid DetailGuid, Document OrderType)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return _dbRepository.GetAsync(DetailGuid, OrderType);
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
