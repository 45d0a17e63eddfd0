/*
 * Caches LotteryBusiness items by Guid over an ILotteryRepository through LotteryMapper and a
 * TimingCache with the given lifetime. Two calls go straight to the stored database repository
 * after an IsDisposed check: the query by status, date range and customer, and the status change.
 * Neither reads from or writes to TimingCache. Dispose releases that reference and hands over to
 * the base cleanup.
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
    public class LotteryCacheRepository : CacheRepository<LotteryBusiness>, ILotteryRepository
    {
        public override IItemMapper<LotteryBusiness, LotteryBusiness> Mapper => LotteryMapper.Instance;

        public LotteryCacheRepository(ILotteryRepository dbRepository, int cachingTime) : base(dbRepository, cachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            // A typed copy is kept so that GetAllAsync and ChecngeStatusAsync can call
            // ILotteryRepository members directly.
            this.dbRepository = dbRepository;

            TimingCache = new TimingCache<Guid, LotteryBusiness>(Mapper, CachingTime);
        }

        // امن
        protected override TimingCache<Guid, LotteryBusiness> TimingCache { get; set; }

        /// <summary>
        /// The arguments go on in the order status, date1, date2, cusGuid.
        /// LotteryScoreCacheRepository takes the dates first, so the two calls are not
        /// interchangeable.
        /// </summary>
        public async Task<List<LotteryBusiness>> GetAllAsync(LotteryStatus status, DateTime date1, DateTime date2, Guid cusGuid)
        {

            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return await dbRepository.GetAllAsync(status, date1, date2, cusGuid);
        }

        private ILotteryRepository dbRepository;



        /// <summary>
        /// Changes one record by guid. The database's ReturnedSaveFuncInfo is returned as is, and
        /// any copy of that item already in TimingCache is not touched by this method.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(Guid guid, LotteryStatus status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return await dbRepository.ChecngeStatusAsync(guid, status, tryCount, tranName);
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
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
        }
    }
}
