/*
 * Caches LastPriceBusiness entries under string keys through CacheRepositoryNoGuiId. It adds
 * last-price lookups and bulk saves that go straight to the database repository and leave the
 * cache untouched.
 */
using EntityCache.Business;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Caching;
using PacketParser.Mapping;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using System.Threading;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Core.Repository;

namespace EntityCache.Cache.Repository
{
    public class LastPricecacheRepository : CacheRepositoryNoGuiId<LastPriceBusiness, string>, ILastPriceRepository
    {
        /// <summary>
        /// Typed reference used by GetLastPriceAsync and SaveAllAsync; Dispose sets it to null.
        /// </summary>
        ILastPriceRepository dbRepository;
        public LastPricecacheRepository(ILastPriceRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            this.dbRepository = dbRepository;
            // The cache is created here with LastPriceMapper and CachingTime and exposed through
            // the overriding property.
            TimingCache = new TimingCache<string, LastPriceBusiness>(this.Mapper, CachingTime);
        }


        protected override TimingCache<string, LastPriceBusiness> TimingCache { get; set; }
        public override IItemMapper<LastPriceBusiness, LastPriceBusiness> Mapper => LastPriceMapper.Instance;

        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                dbRepository = null;
                base.Dispose();

            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        public Task<LastPriceBusiness> GetLastPriceAsync(Guid prdGuid, Guid tafsilGuid)
        {
            return dbRepository.GetLastPriceAsync(prdGuid, tafsilGuid);
        }

        /// <summary>
        /// Calls SaveAsync on the inherited DbRepository, not the typed field, without passing the
        /// token on; the cached copy is not updated.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveAsync(LastPriceBusiness item, CancellationToken token, short tryCount, string tranName)
        {
            return DbRepository.SaveAsync(item, tryCount, tranName);
        }

        /// <summary>
        /// flush is passed through unchanged; the cache is not refreshed with the saved list.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveAllAsync(List<LastPriceBusiness> lst, bool flush, short tryCount, string tranName)
        {
           return dbRepository.SaveAllAsync(lst, flush, tryCount, tranName);
        }
    }
}
