/*
 * Caches ViewCheckMBusiness entities by Guid, with all cache and database behaviour inherited from
 * CacheRepository.
 */
using EntityCache.Business;
using EntityCache.Core;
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
    public class ViewCheckMCacheRepository : CacheRepository<ViewCheckMBusiness>, IViewCheckMRepository
    {

        IViewCheckMRepository DbRepository;
        ConcurrentDictionary<string, Guid> CacheName = new ConcurrentDictionary<string, Guid>();

        public ViewCheckMCacheRepository(IRepository<ViewCheckMBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The cast throws InvalidCastException unless the repository passed in implements
            // IViewCheckMRepository.
            this.DbRepository = (IViewCheckMRepository)dbRepository;
            // The base constructor does not create the cache, so it is built here from
            // ViewChechMMapper and CachingTime and exposed through the overriding property.
            TimingCache = new TimingCache<Guid, ViewCheckMBusiness>(this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, ViewCheckMBusiness> TimingCache { get; set; }

        public override IItemMapper<ViewCheckMBusiness, ViewCheckMBusiness> Mapper => ViewChechMMapper.Instance;

        public override void Dispose()
        {
            try
            {
                // Repeated calls return early; failures are logged rather than thrown.
                if (IsDisposed) return;
                base.Dispose();

            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
    }
}
