/*
 * Caches ReportGeneratorBusiness items by Guid over an IReportGeneratorRepository.
 * ReportGeneratorMapper copies entries into a TimingCache that lives for the given caching time.
 * It adds no queries beyond the base class. The typed database reference it keeps is only released
 * in Dispose, which then runs the base cleanup once.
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
    public class ReportGeneratorCacheRepository : CacheRepository<ReportGeneratorBusiness>, IReportGeneratorRepository
    {
        public ReportGeneratorCacheRepository(IReportGeneratorRepository dbRepository, int cachingTime) : base(dbRepository, cachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            this.dbRepository = dbRepository;

            // Mapper is expression-bodied, so it yields ReportGeneratorMapper.Instance here even
            // though it is declared after the constructor.
            TimingCache = new TimingCache<Guid, ReportGeneratorBusiness>(Mapper, CachingTime);
        }

        // امن
        protected override TimingCache<Guid, ReportGeneratorBusiness> TimingCache { get; set; }

        public override IItemMapper<ReportGeneratorBusiness, ReportGeneratorBusiness> Mapper => ReportGeneratorMapper.Instance;

        private IReportGeneratorRepository dbRepository;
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
