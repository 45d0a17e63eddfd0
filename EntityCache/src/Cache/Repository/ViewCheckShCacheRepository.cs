/*
 * Caches ViewCheckShBusiness entities by Guid, with all cache and database behaviour inherited
 * from CacheRepository.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;

namespace EntityCache.Cache.Repository
{
    public class ViewCheckShCacheRepository : CacheRepository<ViewCheckShBusiness>
    ,IViewCheckShRepository

    {

        IViewCheckShRepository Dbrepository;
        ConcurrentDictionary<string, Guid> CacheName = new ConcurrentDictionary<string, Guid>();

        public ViewCheckShCacheRepository(IRepository<ViewCheckShBusiness> dbRepository, int CachingTime ) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Throws InvalidCastException unless dbRepository also implements
            // IViewCheckShRepository.
            this.Dbrepository = (IViewCheckShRepository)dbRepository;
            // Builds the Guid-keyed cache from ViewCheckShMapper and CachingTime; the base
            // operations use it through the overriding TimingCache property.
            TimingCache = new TimingCache<Guid, ViewCheckShBusiness>(this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, ViewCheckShBusiness> TimingCache { get; set; }

        public override IItemMapper<ViewCheckShBusiness, ViewCheckShBusiness> Mapper => ViewCheckShMapper.Instance;

        public override void Dispose()
        {
            try
            {
                // A second Dispose is a no-op; exceptions are logged rather than thrown.
                if (IsDisposed) return;
                base.Dispose();

            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
    }
}
