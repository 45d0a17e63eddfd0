/*
 * Caches AdvCategoryBusiness items in a Guid-keyed TimingCache with the shared AdvCategoryMapper,
 * on top of a base CacheRepository built from the same database repository and caching time. The
 * one extra query, GetAllAsync by parent Guid and advertise type, bypasses the cache and goes
 * straight to the database repository after a disposed check. Dispose clears the repository
 * reference and hands over to the base, logging any exception instead of throwing.
 */
using EntityCache.Core;
using EntityCache.Core.Repository.Advertise;
using EntityCache.Business.Advertise;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Advertise
{
    public class AdvCategoryCacheRepository : CacheRepository<AdvCategoryBusiness>, IAdvCategoryRepository
    {

        #region Properties

        /// <summary>
        /// Held so that the category query, which needs a parent and a type, can be forwarded;
        /// released in Dispose.
        /// </summary>
        IAdvCategoryRepository dbRepository;

        #endregion

        public override PacketParser.Mapping.IItemMapper<AdvCategoryBusiness, AdvCategoryBusiness> Mapper
        {
            get
            {
                return EntityCache.Mapping.BusinessMappers.Advertise.AdvCategoryMapper.Instance;
            }
        }
        public AdvCategoryCacheRepository(IAdvCategoryRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            if (this.IsDisposed) throw new ObjectDisposedException(this.GetType().Name);

            this.dbRepository = dbRepository;
            TimingCache = new TimingCache<Guid, AdvCategoryBusiness>(Mapper, CachingTime);
        }

        #region Cache

        protected override TimingCache<Guid, AdvCategoryBusiness> TimingCache
        {
            get;
            set;
        }
        #endregion

        #region Database methods

        /// <summary>
        /// Every call goes to the database, so these results are never served from the TimingCache.
        /// </summary>
        public Task<List<AdvCategoryBusiness>> GetAllAsync(Guid parentGuid, AdvertiseType type)
        {
            if (this.IsDisposed) throw new ObjectDisposedException(this.GetType().Name);

            return this.dbRepository.GetAllAsync(parentGuid, type);
        }
        #endregion

        #region IDisposable
        #region Dispose
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
        #endregion

    }
}
