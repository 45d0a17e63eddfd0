/*
 * Caches contact-us messages in a Guid-keyed timed cache over a syncing database repository, and
 * adds a query by contact type. That query loads the cache, then filters the full list in memory.
 * It times the call with a PerfMonitor, and any failure is logged and returned as null.
 */
using EntityCache.Business;
using EntityCache.Core.Repository;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class ContactUsCacheRepository: SyncCacheRepository<ContactUsBusiness>, IContactUsRepository
    {
        public ContactUsCacheRepository(IContactUsRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            TimingCache = new TimingCache<Guid, ContactUsBusiness>(Mapper, CachingTime); 
        }
        protected override TimingCache<Guid, ContactUsBusiness> TimingCache { get; set; }

        public async Task<List<ContactUsBusiness>> GetAllAsync(TypeContact type)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            var monitor = new PerfMonitor(nameof(GetAllAsync));
            try
            {
                // Loading the cache first makes the filter run on the cached set. A type with no
                // messages yields an empty list, while an exception yields null.
                await LoadCacheAsync();
                return (await GetAllAsync()).Where(x => x.Type == type)?.ToList();
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
            finally
            {
                // Disposing the monitor in finally ends the timing on both the success path and
                // the error path.
                monitor.Dispose();
            }

        }
        #region Implement Of Abstract

        public override IItemMapper<ContactUsBusiness, ContactUsBusiness> Mapper
        {
            get
            {
                return Mapping.BusinessMappers.ContactUsMapper.Instance;
            }
        }

        #endregion Implement Of Abstract

        public override void Dispose()
        {
            try
            {
                // Unlike the other repositories here, this Dispose has no IsDisposed check, so a
                // repeated call reaches base.Dispose again; failures are logged, not rethrown.
                base.Dispose();
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
