/*
 * Ties SuggestedBankBusiness records to the Guid-keyed CacheRepository base. It adds only a
 * TimingCache built from the SuggestedBankMapper singleton and a disposal that drops the database
 * reference.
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
    internal class SuggestedBankCacheRepository : CacheRepository<SuggestedBankBusiness>, ISuggestedBankRepository
    {
        private ISuggestedBankRepository dbRepository;
        /// <summary>
        /// Unlike several other cache repositories in this folder, the constructor does not check
        /// IsDisposed before setting up its fields.
        /// </summary>
        public SuggestedBankCacheRepository(ISuggestedBankRepository _dbRepository, int CachingTime) : base(_dbRepository, CachingTime)
        {
            dbRepository = _dbRepository;
            TimingCache = new TimingCache<Guid, SuggestedBankBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, SuggestedBankBusiness> TimingCache { get; set; }

        public override IItemMapper<SuggestedBankBusiness, SuggestedBankBusiness> Mapper => SuggestedBankMapper.Instance;
        /// <summary>
        /// Returns early if already disposed, and logs rather than rethrows any exception from
        /// teardown.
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
