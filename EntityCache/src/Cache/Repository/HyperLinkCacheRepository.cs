/*
 * Caches hyperlink business objects in front of a database repository. The constructor builds a
 * Guid-keyed timing cache from the hyperlink mapper and the given caching time. Category queries
 * skip the cache and go to the database repository. Dispose runs the base disposal once and logs
 * any error instead of throwing it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Cache.Repository;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository
{
    /// <inheritdoc />
    public class HyperLinkCacheRepository : CacheRepository<HyperLinkBusiness>, IHyperLinkRepository
    {
        /// <inheritdoc />
        public HyperLinkCacheRepository(IRepository<HyperLinkBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // Mapper is read here during construction and returns the shared HyperLinkMapper
            // instance, so the timing cache and the base class use the same mapper.
            TimingCache = new TimingCache<Guid, HyperLinkBusiness>(Mapper, CachingTime);
        }

        /// <inheritdoc />
        protected override TimingCache<Guid, HyperLinkBusiness> TimingCache { get; set; }

        /// <inheritdoc />
        public Task<List<HyperLinkBusiness>> GetByCategoryAsync(string Category, int top = 10)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Category results are never cached. The base DbRepository must also implement
            // IHyperLinkRepository, or this cast throws InvalidCastException.
            return ((IHyperLinkRepository) DbRepository).GetByCategoryAsync(Category, top);
        }

        /// <inheritdoc />
        public override IItemMapper<HyperLinkBusiness, HyperLinkBusiness> Mapper => HyperLinkMapper.Instance;

        /// <inheritdoc />
        public override void Dispose()
        {
            try
            {
                // A second Dispose call returns here without touching the base.
                if (IsDisposed) return;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Errors raised while disposing are logged and swallowed, so Dispose does not
                // throw from this class.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
