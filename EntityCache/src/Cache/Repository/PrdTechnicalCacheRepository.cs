/*
 * Pairs a Guid-keyed TimingCache of PrdTechnicalBusiness, built from PrdTechnicalMapper, with an
 * IPrdTechnicalRepository. The repository is stored in DbRepository. Both GetAllAsync overloads,
 * by technical type and by product Guid, read straight from it. They make no disposal check, while
 * Dispose clears DbRepository before disposing the base class.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class PrdTechnicalCacheRepository : CacheRepository<PrdTechnicalBusiness>, IPrdTechnicalRepository
    {
        IPrdTechnicalRepository DbRepository;

        public PrdTechnicalCacheRepository(IPrdTechnicalRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            // An exception while storing the repository or building the cache is logged and
            // swallowed, so construction still completes, possibly without those fields set.
            try
            {
                DbRepository = dbRepository;
                TimingCache = new TimingCache<Guid, PrdTechnicalBusiness>(Mapper, CachingTime);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
        }

        protected override TimingCache<Guid, PrdTechnicalBusiness> TimingCache { get; set; }
        public override IItemMapper<PrdTechnicalBusiness, PrdTechnicalBusiness> Mapper => Mapping.BusinessMappers.Accounting.PrdTechnicalMapper.Instance;

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                DbRepository = null;
                base.Dispose();
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
        }

        /// <summary>
        /// Filters by technical type in the database; TimingCache is not consulted.
        /// </summary>
        public Task<List<PrdTechnicalBusiness>> GetAllAsync(short technicalType)
        {
            return DbRepository.GetAllAsync(technicalType);
        }

        public Task<List<PrdTechnicalBusiness>> GetAllAsync(Guid prdGuid)
        {
            return DbRepository.GetAllAsync(prdGuid);
        }
    }
}
