/*
 * Caches customer titles in a TimingCache keyed by Guid, plus a name-to-Guid index that lets
 * GetAsync answer by name. The constructor takes a general IRepository and casts it to
 * ICustomerTitleRepository for the name query. On a miss or a stale index entry, the title is
 * loaded from the database and recorded in both structures.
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
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class CustomerTitleCacheRepository : CacheRepository<CusTitleBusiness>, ICustomerTitleRepository
    {
        private ICustomerTitleRepository Dbrepository;
        /// <summary>
        /// Maps a title name to its Guid in TimingCache. An entry counts as a hit only if that Guid
        /// is still present there.
        /// </summary>
        private ConcurrentDictionary<string, Guid> CacheName = new ConcurrentDictionary<string, Guid>();
        #region Constructor
        public CustomerTitleCacheRepository(IRepository<CusTitleBusiness> dbRepository,int CachingTime)
           : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Throws InvalidCastException if the given repository does not also implement
            // ICustomerTitleRepository.
            Dbrepository = ((ICustomerTitleRepository)dbRepository);
            TimingCache = new TimingCache<Guid, CusTitleBusiness>(Mapper, CachingTime);
        }
        #endregion

        #region Properties
        protected override TimingCache<Guid, CusTitleBusiness> TimingCache { get; set; }
        public override IItemMapper<CusTitleBusiness, CusTitleBusiness> Mapper
        {
            get
            {
                return CusTitleMapper.Instance;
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
                CacheName = null;
                Dbrepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
        #endregion

        #region GetByName
        public async Task<CusTitleBusiness> GetAsync(string name)
        {
            try
            {
                // Because this check sits inside the try, an ObjectDisposedException here is
                // caught, logged and turned into a null result rather than reaching the caller.
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);

                CusTitleBusiness res = null;
                // This is a hit only when the name maps to a Guid that TimingCache still holds
                // with a non-null value.
                if (CacheName.TryGetValue(name, out Guid guid) && TimingCache.TryGetValue(guid, out res) && res != null)
                    return res;

                // Removing the old entry first lets the TryAdd below record the current Guid for
                // this name.
                CacheName.TryRemove(name, out Guid _);
                res = await Dbrepository.GetAsync(name);

                if (res != null)
                {
                    TimingCache.UpdateTime(res.Guid, res);
                    CacheName.TryAdd(name, res.Guid);
                }
                return res;
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }
        #endregion
    }
}
