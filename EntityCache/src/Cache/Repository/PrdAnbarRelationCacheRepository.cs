/*
 * Caches PrdAnbarRelationBusiness entries under string keys through CacheRepositoryNoGuiId, with
 * the standard cache behaviour inherited. Its four relation queries and updates pass straight to
 * the typed database repository and neither read nor change the cache.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public  class PrdAnbarRelationCacheRepository:CacheRepositoryNoGuiId<PrdAnbarRelationBusiness, string>, IPrdAnbarRelationRepository
    {
        IPrdAnbarRelationRepository DbRepository;
        ConcurrentDictionary<string, PrdAnbarRelationBusiness> Entities = new ConcurrentDictionary<string, PrdAnbarRelationBusiness>();

        public PrdAnbarRelationCacheRepository(INoGuidRepository<PrdAnbarRelationBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The cast throws InvalidCastException unless the repository passed in also implements
            // IPrdAnbarRelationRepository.
            this.DbRepository = (IPrdAnbarRelationRepository)dbRepository;
            // Builds the string-keyed cache from the mapper and CachingTime; the inherited
            // operations read it through the overriding property.
            TimingCache = new TimingCache<string, PrdAnbarRelationBusiness>(this.Mapper, CachingTime);
        }

        protected override TimingCache<string, PrdAnbarRelationBusiness> TimingCache { get; set; }
        public override IItemMapper<PrdAnbarRelationBusiness, PrdAnbarRelationBusiness> Mapper => PrdAnbarRelationMapper.Instance;

        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                DbRepository = null;
                Entities = null;
                base.Dispose();

            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }








        /// <summary>
        /// Filtered reads come from the database, and nothing is added to TimingCache.
        /// </summary>
        public Task<List<PrdAnbarRelationBusiness>> GetAllAsync(Guid? prdGuid,Guid? dptGuid)
        {
            return DbRepository.GetAllAsync(prdGuid, dptGuid);
        }

        public Task<List<PrdAnbarRelationBusiness>> GetAnbarRelationsAsync(Guid? prdGuid = null, Guid? dptGuid = null)
        {
            return DbRepository.GetAnbarRelationsAsync(prdGuid, dptGuid);
        }

        /// <summary>
        /// Removes relations in the database only, so matching cached entries are not evicted by
        /// this call.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> RemoveAnbarRelationsAsync(IEnumerable<Guid> prdGuids, short tryCount, string tranName)
        {
            return DbRepository.RemoveAnbarRelationsAsync(prdGuids, tryCount, tranName);
        }

        /// <summary>
        /// Applies productsChanges in the database only; cached entries are not refreshed.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> UpdateAccountAsync(ProductsChanges productsChanges, bool rollback, short tryCount, string tranName)
        {
            return DbRepository.UpdateAccountAsync(productsChanges, rollback, tryCount, tranName);
        }
    }
}
