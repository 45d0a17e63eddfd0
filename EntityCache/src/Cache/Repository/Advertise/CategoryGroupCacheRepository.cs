/*
 * Builds a cache repository for CategoryGroupBusiness items. The base CacheRepository receives the
 * database repository and caching time, and this class supplies the CategoryGroupMapper and a
 * Guid-keyed TimingCache created with that mapper and the same time. It adds no queries of its
 * own.
 */
using EntityCache.Core;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Business.Advertise;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using System;

namespace EntityCache.Cache.Repository.Advertise
{
    public class CategoryGroupCacheRepository : CacheRepository<CategoryGroupBusiness>, ICategoryGroupRepository
    {

        #region Properties

        ICategoryGroupRepository dbRepository;

        #endregion

        public override PacketParser.Mapping.IItemMapper<CategoryGroupBusiness, CategoryGroupBusiness> Mapper
        {
            get
            {
                return EntityCache.Mapping.BusinessMappers.Advertise.CategoryGroupMapper.Instance;
            }
        }
        public CategoryGroupCacheRepository(ICategoryGroupRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (this.IsDisposed) throw new ObjectDisposedException(this.GetType().Name);

            this.dbRepository = dbRepository;
            // Created after dbRepository is stored, using the Mapper property override for its
            // mapping.
            TimingCache = new TimingCache<Guid, CategoryGroupBusiness>(Mapper, CachingTime);
        }

        #region Cache

        protected override TimingCache<Guid, CategoryGroupBusiness> TimingCache
        {
            get;
            set;
        }
        #endregion
    }
}
