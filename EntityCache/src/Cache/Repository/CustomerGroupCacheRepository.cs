/*
 * Caches customer groups by Guid in a TimingCache and keeps a separate name-to-Guid index, so
 * GetAsync can resolve a group by name without a database trip. The constructor builds the
 * TimingCache from the mapper and the caching time. GetAsync fills both structures whenever the
 * database returns a group. Counting active members is passed straight through to the database
 * repository and is not cached.
 */
using EntityCache.Business;
using EntityCache.Cache.Repository;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers.Customer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class CustomerGroupCacheRepository : CacheRepository<CusGroupBusiness>, ICustomerGroupRepository
    {
        private ICustomerGroupRepository dbRepository;
        /// <summary>
        /// Maps a group name to the Guid the group is stored under in TimingCache. An entry is
        /// trusted only while that Guid still yields a value from TimingCache.
        /// </summary>
        private ConcurrentDictionary<string, Guid> CacheName = new ConcurrentDictionary<string, Guid>();
        #region Constructor
        public CustomerGroupCacheRepository(ICustomerGroupRepository dbRepository,int CachingTime)
           : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            //Sharing Changing from CacheRepository To Current Repository
            this.dbRepository = dbRepository;
            //Setting Current Instance TimingCache
            this.TimingCache = new TimingCache<Guid, CusGroupBusiness>(Mapper, CachingTime);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Overridden with a setter so the constructor can install a cache built with this class's
        /// Mapper.
        /// </summary>
        protected override TimingCache<Guid, CusGroupBusiness> TimingCache { get; set; }
        public override IItemMapper<CusGroupBusiness, CusGroupBusiness> Mapper
        {
            get
            {
                return CusGroupMapper.Instance;
            }
        }
        #endregion

        #region DisposeMethod
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // The index and the repository are set to null before base disposal. After that,
                // the IsDisposed checks reject further calls.
                CacheName = null;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        #endregion

        #region GetByName
        public async Task<CusGroupBusiness> GetAsync(string name)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            try
            {
                CusGroupBusiness res = null;
                // A cache hit needs all three conditions: the name is indexed, its Guid is still
                // in TimingCache, and the stored value is not null. Otherwise the lookup falls
                // through to the database.
                if (CacheName.TryGetValue(name, out Guid guid) && TimingCache.TryGetValue(guid, out res) && res != null)
                    return res;

                // Any old name entry is removed first. Without this, the TryAdd below would keep a
                // stale Guid, because TryAdd does not overwrite an existing key.
                CacheName.TryRemove(name, out Guid _);
                res = await dbRepository.GetAsync(name);

                if (res != null)
                {
                    // The group is stored by Guid first and the name is indexed to that Guid
                    // second, so an index entry never points to a Guid that was not cached.
                    TimingCache.UpdateTime(res.Guid, res);
                    CacheName.TryAdd(name, res.Guid);
                }
                return res;
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }
        #endregion

        #region CountInGroupActiveAsync
        public Task<int> CountInGroupActiveAsync(Guid selectedGroupGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // The count is read from the database on every call.
            return dbRepository.CountInGroupActiveAsync(selectedGroupGuid);
        }
        #endregion
    }
}
