/*
 * Caches ReportGeneratorDetBusiness items by Guid over an IReportGeneratorDetRepository.
 * ReportGeneratorDetMapper copies entries into a TimingCache whose lifetime is the given caching
 * time. It adds no queries of its own beyond the base class. The stored database reference is only
 * released in Dispose, before the base cleanup runs.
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
    public class ReportGeneratorDetCacheRepository : CacheRepository<ReportGeneratorDetBusiness>, IReportGeneratorDetRepository
    {
        public ReportGeneratorDetCacheRepository(IReportGeneratorDetRepository dbRepository, int cachingTime) : base(dbRepository, cachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            this.dbRepository = dbRepository;

            // Mapper is an expression-bodied property, so it is usable here even though it is
            // declared below the constructor.
            TimingCache = new TimingCache<Guid, ReportGeneratorDetBusiness>(Mapper, CachingTime);
        }

        // امن
        protected override TimingCache<Guid, ReportGeneratorDetBusiness> TimingCache { get; set; }

        public override IItemMapper<ReportGeneratorDetBusiness, ReportGeneratorDetBusiness> Mapper => ReportGeneratorDetMapper.Instance;

        private IReportGeneratorDetRepository dbRepository;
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
            catch (Exception e)
            {
                // Cleanup failures are logged and not rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
        }
    }
}
