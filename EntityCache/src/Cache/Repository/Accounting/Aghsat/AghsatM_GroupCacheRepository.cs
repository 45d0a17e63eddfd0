/*
 * Puts a Guid-keyed timed cache of AghsatM_GroupBusiness records in front of a database
 * repository. It adds no queries of its own beyond what the base class provides. It only sets up
 * the cache with its mapper and handles disposal.
 */
using System;
using EntityCache.Core.Repository.Accounting.Aghsat;
using EntityCache.Mapping.BusinessMappers.Accounting.Aghsat;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Accounting.Aghsat
{
    public class AghsatM_GroupCacheRepository:CacheRepository<Business.Accounting.Aghsat.AghsatM_GroupBusiness>,IAghsatM_GroupRepository
    {
        /// <summary>
        /// Held so Dispose can drop the reference; no method here calls it.
        /// </summary>
        private IAghsatM_GroupRepository dbRepository;
        public AghsatM_GroupCacheRepository(IAghsatM_GroupRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Assigned after the base constructor has run; the lifetime comes from CachingTime.
            TimingCache = new TimingCache<Guid, Business.Accounting.Aghsat.AghsatM_GroupBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, Business.Accounting.Aghsat.AghsatM_GroupBusiness> TimingCache { get; set; }

        public override IItemMapper<Business.Accounting.Aghsat.AghsatM_GroupBusiness, Business.Accounting.Aghsat.AghsatM_GroupBusiness> Mapper
        {
            get { return AghsatMGroupMapper.Instance; }
        }
        /// <summary>
        /// Becomes true on the first Dispose call and is never reset.
        /// </summary>
        public bool IsDisposed { get; private set; }
        public void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Marked before releasing anything, so repeated Dispose calls return early.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Any exception from base disposal is logged, not rethrown.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
