/*
 * Puts a Guid-keyed timed cache of AghsatMBusiness records in front of a database repository,
 * using the synchronising cache base. The queries declared here do not read or fill that cache.
 * Each one checks the disposed flag, then hands the call to the wrapped repository and returns its
 * task unchanged. Dispose marks the object disposed, drops the repository reference and then
 * disposes the base, logging any exception instead of rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Core.Repository.Accounting.Aghsat;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Accounting.Aghsat
{
    public class AghsatMCacheRepository:SyncCacheRepository<EntityCache.Business.Accounting.Aghsat.AghsatMBusiness>,IAghsatMRepository
    {
        /// <summary>
        /// The same repository passed to the base constructor, kept under its specific interface so
        /// the extra queries below can call it; Dispose sets it to null.
        /// </summary>
        private IAghsatMRepository dbRepository;
        /// <summary>
        /// Supplies the mapper that the constructor passes into the TimingCache; source and target
        /// types are both AghsatMBusiness.
        /// </summary>
        public override IItemMapper<EntityCache.Business.Accounting.Aghsat.AghsatMBusiness, EntityCache.Business.Accounting.Aghsat.AghsatMBusiness> Mapper
        {
            get { return AghsatMMapper.Instance; }
        }
        public AghsatMCacheRepository(IAghsatMRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Runs after the base constructor has finished, so the cache exists only from this
            // line on; CachingTime reaches it unchanged.
            TimingCache = new TimingCache<Guid, EntityCache.Business.Accounting.Aghsat.AghsatMBusiness>(Mapper, CachingTime);
        }

        /// <summary>
        /// In this class only the constructor assigns this property.
        /// </summary>
        protected override TimingCache<Guid, EntityCache.Business.Accounting.Aghsat.AghsatMBusiness> TimingCache { get; set; }
        
        /// <summary>
        /// No cache lookup: every call goes to the database repository for the id.
        /// </summary>
        public Task<int> NextId2Async()
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.NextId2Async();
        }

        public Task<EntityCache.Business.Accounting.Aghsat.AghsatMBusiness> GetByGroupGuidAsync(Guid groupGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetByGroupGuidAsync(groupGuid);
        }

        /// <summary>
        /// Filtering by hGuid and hesabType happens in the database repository; the returned list
        /// is not stored in TimingCache.
        /// </summary>
        public Task<List<EntityCache.Business.Accounting.Aghsat.AghsatMBusiness>> GetAllNotPayedAsync(Guid hGuid, HesabType hesabType)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllNotPayedAsync(hGuid, hesabType);
        }

        /// <summary>
        /// getStatusFalse is passed through, so the caller's value reaches the database
        /// repository.
        /// </summary>
        public Task<List<EntityCache.Business.Accounting.Aghsat.AghsatMBusiness>> GetAllAsync(string search, short pardakhtType, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllAsync(search, pardakhtType, token, getStatusFalse);
        }

        /// <summary>
        /// Overload that takes only a group Guid, unlike the search-based overload above.
        /// </summary>
        public Task<List<EntityCache.Business.Accounting.Aghsat.AghsatMBusiness>> GetAllAsync(Guid groupGuid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllAsync(groupGuid);
        }

        /// <summary>
        /// False until Dispose runs; after that the constructor-style checks in each query throw
        /// ObjectDisposedException.
        /// </summary>
        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Set before anything is released, so a second Dispose call returns at the check
                // above and the base is not disposed twice.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Disposal errors are logged and swallowed, so IsDisposed stays true even if
                // base.Dispose fails.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
