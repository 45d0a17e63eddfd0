/*
 * Wraps an ICashiersLogRepository in the CacheRepositoryNoGuiId base, keyed by Guid, and adds no
 * queries of its own. The constructor passes the database repository to the base and also keeps
 * its own reference to it. It then builds a TimingCache that copies items through CashierLogMapper
 * and uses the same caching time. Dispose releases that reference and runs the base cleanup once,
 * guarded by IsDisposed.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Cache.Repository.Accounting
{
    /// <inheritdoc/>
    public class CashiersLogCacheRepository : CacheRepositoryNoGuiId<CashiersLogBusiness, Guid>, ICashiersLogRepository
    {
        public CashiersLogCacheRepository(ICashiersLogRepository _dbRepository, int CachingTime) : base(_dbRepository, CachingTime)
        {
            dbRepository = _dbRepository;
            TimingCache = new TimingCache<Guid, CashiersLogBusiness>(Mapper, CachingTime);
        }

        // امن
        protected override TimingCache<Guid, CashiersLogBusiness> TimingCache { get; set; }

        public override IItemMapper<CashiersLogBusiness, CashiersLogBusiness> Mapper => CashierLogMapper.Instance;

        private ICashiersLogRepository dbRepository;

        public bool IsDisposed
        {
            get; private set;
        }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // The flag is set before base.Dispose, so a repeated call returns at once even if
                // the base cleanup throws partway.
                IsDisposed = true;

                dbRepository = null;
                base.Dispose();
            }
            catch (Exception e)
            {
                // Exceptions from cleanup are logged here and not rethrown to the caller of
                // Dispose.
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
        }

    }
}
