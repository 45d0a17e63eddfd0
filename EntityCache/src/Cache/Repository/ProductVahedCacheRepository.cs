/*
 * Caches PrdVahedBusiness items by Guid in a timing cache and keeps a name-to-Guid index so they
 * can also be looked up by name. GetAsync goes through the index to the timing cache and returns a
 * hit only when both lookups succeed and give a non-null item. Otherwise it drops the name entry,
 * reads the item from the database repository, and stores it in both the timing cache and the
 * index. Dispose clears the index and the database reference before calling the base class.
 */
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class ProductVahedCacheRepository : CacheRepository<PrdVahedBusiness>, IProductVahedRepository
    {
        private IProductVahedRepository DbRepository;
        public ProductVahedCacheRepository(Core.IRepository<PrdVahedBusiness> dbRepository, int CachingTime) 
            : base(dbRepository, CachingTime)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // The explicit cast throws InvalidCastException unless the repository passed in also
            // implements IProductVahedRepository.
            this.DbRepository = (IProductVahedRepository)dbRepository;
            this.TimingCache = new TimingCache<Guid, PrdVahedBusiness>(this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, PrdVahedBusiness> TimingCache { get; set; }

        /// <summary>
        /// Holds only Guids, and the items themselves live in TimingCache. A name entry can
        /// therefore outlive its timed item, and GetAsync treats that case as a miss.
        /// </summary>
        ConcurrentDictionary<string, Guid> CacheName = new ConcurrentDictionary<string, Guid>();

        public override IItemMapper<PrdVahedBusiness, PrdVahedBusiness> Mapper
        {
            get
            {
                return PrdVahedMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                CacheName = null;
                DbRepository = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public async Task<PrdVahedBusiness> GetAsync(string name)
        {
            try
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);

                PrdVahedBusiness item = null;


                // For example, if "x" maps to Guid G but G has expired from TimingCache, the
                // condition fails and the item is loaded again.
                if (this.CacheName.TryGetValue(name, out Guid guid)
                    && this.TimingCache.TryGetValue(guid, out item)
                    && item != null)
                    return item;

                // Removes the stale entry so the TryAdd below can succeed, since TryAdd returns
                // false and changes nothing when the key already exists.
                this.CacheName.TryRemove(name, out guid);

                item = await DbRepository.GetAsync(name);

                // A null result is not cached, so a name that is not found goes to the database on
                // every call.
                if (item != null)
                {
                    this.TimingCache.UpdateTime(item.Guid, item);
                    this.CacheName.TryAdd(name, item.Guid);
                }
                return item;
            }
            catch (Exception ex)
            {
                // The disposed check and a null name (which makes ConcurrentDictionary throw
                // ArgumentNullException) both throw inside this try, so the caller gets null
                // instead of an exception.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
    }
}
