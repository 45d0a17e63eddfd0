/*
 * Puts a Guid-keyed timed cache of AghsatShBusiness records in front of a database repository,
 * using the synchronising cache base. NextId2Async and the search query go straight to the wrapped
 * repository without using the cache. Dispose flags the object, clears the repository and disposes
 * the base, logging any failure.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Core.Repository.Accounting.Aghsat;
using EntityCache.Mapping.BusinessMappers.Accounting.Aghsat;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Accounting.Aghsat
{
    public class AghsatShCacheRepository:SyncCacheRepository<Business.Accounting.Aghsat.AghsatShBusiness>,IAghsatShRepository
    {
        /// <summary>
        /// The repository given to the base constructor, kept under its specific interface for the
        /// pass-through calls; set to null by Dispose.
        /// </summary>
        private IAghsatShRepository dbRepository;
        public override IItemMapper<Business.Accounting.Aghsat.AghsatShBusiness, Business.Accounting.Aghsat.AghsatShBusiness> Mapper
        {
            // This mapper instance is handed to the TimingCache in the constructor.
            get { return AghsatShMapper.Instance; }
        }
        public AghsatShCacheRepository(IAghsatShRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Built after base construction, with CachingTime passed on unchanged.
            TimingCache = new TimingCache<Guid, Business.Accounting.Aghsat.AghsatShBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, Business.Accounting.Aghsat.AghsatShBusiness> TimingCache { get; set; }
        
        /// <summary>
        /// Returns the database repository's task directly; nothing is cached.
        /// </summary>
        public Task<int> NextId2Async()
        {
            return dbRepository.NextId2Async();
        }

        /// <summary>
        /// getStatusFalse is passed on to the database repository. After disposal this call
        /// also has no disposed guard.
        /// </summary>
        public Task<List<Business.Accounting.Aghsat.AghsatShBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            return dbRepository.GetAllAsync(search, token, getStatusFalse);
        }

        /// <summary>
        /// Set once by Dispose and then left true.
        /// </summary>
        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Set before clearing the repository, so a second call stops at the check above.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Errors during disposal are logged and not rethrown.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
