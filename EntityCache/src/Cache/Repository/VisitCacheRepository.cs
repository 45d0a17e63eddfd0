/*
 * Puts VisitBusiness records behind SyncCacheRepository with a Guid-keyed TimingCache built from
 * the VisitMapper singleton. Beyond the base class, it adds only disposal.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Cache.Repository
{
    public class VisitCacheRepository : SyncCacheRepository<VisitBusiness>, IVisitRepository
    {
        private IVisitRepository dbRepository;
        public VisitCacheRepository(IVisitRepository _dbRepository, int CachingTime) : base(_dbRepository, CachingTime)
        {
            dbRepository = _dbRepository;
            TimingCache = new TimingCache<Guid, VisitBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, VisitBusiness> TimingCache { get; set; }

        public override IItemMapper<VisitBusiness, VisitBusiness> Mapper => VisitMapper.Instance;

        /// <summary>
        /// Returns at once when already disposed. Otherwise it clears the database reference before
        /// base.Dispose and logs any exception instead of rethrowing it.
        /// </summary>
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
    }
}
