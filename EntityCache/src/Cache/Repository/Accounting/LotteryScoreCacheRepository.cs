/*
 * Caches LotteryScoreBusiness items by Guid over an ILotteryScoreRepository, with
 * LotteryScoreMapper feeding a TimingCache of the given lifetime. Three operations bypass the
 * cache: the date and status query, StartLottery, and the bulk status change. Each checks
 * IsDisposed and then forwards to the stored database repository, returning its result unchanged.
 * Dispose releases that reference before the base cleanup.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    public class LotteryScoreCacheRepository : CacheRepository<LotteryScoreBusiness>, ILotteryScoreRepository
    {
        public override IItemMapper<LotteryScoreBusiness, LotteryScoreBusiness> Mapper => LotteryScoreMapper.Instance;

        public LotteryScoreCacheRepository(ILotteryScoreRepository dbRepository, int cachingTime) : base(dbRepository, cachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            // Kept as ILotteryScoreRepository because StartLottery and the list-based status
            // change exist only on that interface.
            this.dbRepository = dbRepository;

            TimingCache = new TimingCache<Guid, LotteryScoreBusiness>(Mapper, CachingTime);
        }

        // امن
        protected override TimingCache<Guid, LotteryScoreBusiness> TimingCache { get; set; }

        /// <summary>
        /// Here the dates come first, then status and cusGuid. The returned list is not placed in
        /// TimingCache.
        /// </summary>
        public async Task<List<LotteryScoreBusiness>> GetAllAsync(DateTime date1, DateTime date2, LotteryStatus status, Guid cusGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return await dbRepository.GetAllAsync(date1, date2, status, cusGuid);
        }

        private ILotteryScoreRepository dbRepository;
        /// <summary>
        /// count is passed through unchanged, and the list of Guids comes from the database. No
        /// cached state is read or changed, so each call reaches the database.
        /// </summary>
        public async Task<List<Guid>> StartLottery(int count)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return await dbRepository.StartLottery(count);
        }
        /// <summary>
        /// Bulk form of the status change. The whole guids list goes to a single repository call
        /// with one tryCount and tranName, and cached copies of those items are left as they are.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(List<Guid> guids, LotteryStatus status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return await dbRepository.ChecngeStatusAsync(guids, status, tryCount, tranName);
        }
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
                // Cleanup failures are logged, not rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
        }
    }
}
