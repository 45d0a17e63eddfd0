/*
 * Puts a Guid-keyed TimingCache of HesabGroupBusiness, built from HesabGroupMapper, in front of an
 * IHesabGroupRepository. All data access comes from the base CacheRepository, which receives the
 * same repository and CachingTime. This class supplies only the cache, the mapper and disposal.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;

namespace EntityCache.Cache.Repository
{
    public class HesabGroupCacheRepository : CacheRepository<HesabGroupBusiness>, IHesabGroupRepository
    {
        IHesabGroupRepository dbRepository;

        public HesabGroupCacheRepository(IHesabGroupRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            this.dbRepository = dbRepository;
            // The shared HesabGroupMapper instance and the constructor's CachingTime configure
            // this cache.
            TimingCache = new TimingCache<Guid, HesabGroupBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, HesabGroupBusiness> TimingCache { get; set; }
        public override IItemMapper<HesabGroupBusiness, HesabGroupBusiness> Mapper => Mapping.BusinessMappers.Accounting.HesabGroupMapper.Instance;

        /// <summary>
        /// This method clears the database reference before base disposal and logs any exception
        /// instead of letting it propagate.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                dbRepository = null;
                base.Dispose();
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
        }
    }
}
