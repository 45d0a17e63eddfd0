/*
 * Caches orders in front of an order database repository and also holds the detail, service and
 * document-line repositories given to the constructor. Most queries, such as searches, lookups by
 * reception or payment Guid, sales totals and id2 lookup, check for disposal and then go straight
 * to the database repository. Add2CacheAsync stores the order through the base and also pushes the
 * order's attached reception and payment into their repositories in the static cache. NextId2Async
 * takes the next per-document-type number from the database. When the database gives no positive
 * value and the static cache source is LoginToCache, it uses the last saved numbers kept in the
 * user information instead. Dispose drops the database reference and runs the base disposal once,
 * logging any error.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Cache.Repository;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers.OrderDepot;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository
{
    /// <summary>
    ///     لایه حافظه موقت فاکتورها
    /// </summary>
    public class OrderCacheRepository : CacheEntityRepository<OrderBusiness, OrderReportBusiness>, IOrderRepository
    {
        /// <summary>
        /// Holds the same object passed to the base, typed as IOrderRepository so the
        /// order-specific queries need no cast.
        /// </summary>
        private IOrderRepository dbRepository { get; set; }

        /// <inheritdoc />
        public OrderCacheRepository(IOrderRepository dbRepository, IOrderDetailRepository orderDetailRepo, IOrderServiceRepository orderServiceRepo, ISanad_DetRepository orderSanadDetRepo,
            int CachingTimeSeconds)
            : base(dbRepository, CachingTimeSeconds)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // These three repositories are stored as given, without the null check that
            // dbRepository gets.
            OrderDetailRepo = orderDetailRepo;
            OrderServiceRepo = orderServiceRepo;
            OrderSanadDetRepo = orderSanadDetRepo;
            // A null dbRepository throws here, after the base constructor has already received it.
            this.dbRepository = dbRepository ?? throw new ArgumentNullException(nameof(dbRepository));
        }

        /// <inheritdoc />
        public Task<Guid> GetById2Async(int id2, Document factorType)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetById2Async(id2, factorType);
        }

        /// <inheritdoc />
        public async Task<int> NextId2Async(Document factorType)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            var Monitor = new PerfMonitor();
            try
            {
                // The database value is treated as the last used number, so a result of 41 gives
                // 42.
                var ret = await dbRepository.NextId2Async(factorType);
                // A result of zero or less falls back to the user's last saved numbers only when
                // the source is LoginToCache. Otherwise a result of 0 gives 1.
                if (ret <= 0 && ClsCache.StaticCache.Source == ENSource.LoginToCache)
                    return await GetNextId2Async(factorType);
                return ret + 1;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // The failure is logged and passed on to the caller.
                throw;
            }
            finally
            {
                Monitor.Dispose();
            }
        }

        /// <summary>
        /// Derives the next number from the last saved id2 values in the current user information.
        /// Missing user information gives 1. A missing LastSaved value, or a document type with no
        /// case below, leaves ret at 0 and so also gives 1. For example, LastOrderSellId2 = 17 with
        /// Document.OrderSell gives 18.
        /// </summary>
        private async Task<int> GetNextId2Async(Document factorType)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            var userInfo = UserInformationBusiness.Get();
            if (userInfo == null) return 1;
            var ret = 0;
            switch (factorType)
            {
                case Document.Reception:
                    ret = userInfo?.LastSaved?.LastReceptionId2 ?? 0;
                    break;
                case Document.Pardakht:
                    ret = userInfo?.LastSaved?.LastPardakhtId2 ?? 0;
                    break;
                case Document.OrderSell:
                    ret = userInfo?.LastSaved?.LastOrderSellId2 ?? 0;
                    break;
                case Document.OrderBuy:
                    ret = userInfo?.LastSaved?.LastOrderBuyId2 ?? 0;
                    break;
                case Document.OrderBackBuy:
                    ret = userInfo?.LastSaved?.LastOrderBackBuyId2 ?? 0;
                    break;
                case Document.OrderBackSell:
                    ret = userInfo?.LastSaved?.LastOrderBackSellId2 ?? 0;
                    break;
                case Document.PishFactor:
                    ret = userInfo?.LastSaved?.LastPishFactorId2 ?? 0;
                    break;
                case Document.Zayeat:
                    ret = userInfo?.LastSaved?.LastZayeatId2 ?? 0;
                    break;
                case Document.AmaniVorod:
                    ret = userInfo?.LastSaved?.LastAmaniVorodId2 ?? 0;
                    break;
                case Document.AmaniKhoroj:
                    ret = userInfo?.LastSaved?.LastAmaniKhorojId2 ?? 0;
                    break;
            }

            return ret + 1;
        }

        /// <inheritdoc />
        public Task<List<OrderReportBusiness>> GetAllAsync(Document? factorType = null, Guid? tafsilGuid = null, Guid? moeinGuid = null, DateTime? date1 = null, DateTime? date2 = null, bool? isSent = null,
            decimal? sum1 = null, decimal? sum2 = null, decimal? Discount1 = null, decimal? Discount2 = null, string desc = null, bool? isTemp = null)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Every filter is forwarded unchanged, and this report query bypasses the cache.
            return dbRepository.GetAllAsync(factorType, tafsilGuid, moeinGuid, date1, date2, isSent, sum1, sum2, Discount1, Discount2, desc, isTemp);
        }

        /// <inheritdoc />
        public Task<OrderBusiness> GetAsyncByReceptionGuidAsync(Guid guid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Lookups by reception Guid, and by payment Guid below, read from the database and not
            // from the cache.
            return dbRepository.GetAsyncByReceptionGuidAsync(guid);
        }

        /// <inheritdoc />
        public Task<OrderBusiness> GetAsyncByPardakhtGuidAsync(Guid guid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAsyncByPardakhtGuidAsync(guid);
        }

        /// <inheritdoc />
        public override IItemMapper<OrderBusiness, OrderBusiness> Mapper => OrderMapper.Instance;

        /// <summary>
        ///     لایه حافظه موقت جزئیات فاکتورها
        /// </summary>
        public IOrderDetailRepository OrderDetailRepo { get; private set; }

        /// <summary>
        ///     لایه حافظه موقت خدمات فاکتورها
        /// </summary>
        public IOrderServiceRepository OrderServiceRepo { get; private set; }

        /// <summary>
        ///     لایه حافظه موقت سند مربوط به فاکتورها
        /// </summary>
        public ISanad_DetRepository OrderSanadDetRepo { get; private set; }

        /// <inheritdoc />
        public override async Task Add2CacheAsync(OrderBusiness item)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The order goes into this cache first. Its reception and payment are then cached in
            // their own repositories, but only when they are present and have a non-empty Guid.
            await base.Add2CacheAsync(item);
            if (item.Reception != null
                && item.Reception.Guid != Guid.Empty)
                await ClsCache.StaticCache.CacheRepository.IReception.Add2CacheAsync(item.Reception);
            if (item.Pardakht != null && item.Pardakht.Guid != Guid.Empty)
                await ClsCache.StaticCache.CacheRepository.IPardakht.Add2CacheAsync(item.Pardakht);
        }

        /// <inheritdoc />
        public Task<OrderBusiness> GetFromDbAsync(Guid guid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Reads the order directly from the database repository and skips any cached copy.
            return dbRepository.GetAsync(guid);
        }

        /// <inheritdoc />
        public Task<List<OrderBusiness>> GetAllAsync()
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The parameterless list also comes from the database rather than from the timing
            // cache.
            return dbRepository.GetAllAsync();
        }

        /// <inheritdoc />
        public async Task<List<OrderBusiness>> GetAllAsyncSearchAsync(string search, CancellationTokenSource token,
            short tasvieshode = 0, short printshode = 0, bool getStatusFalse = false)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The search text, token and all filters are passed on to the database repository.
            return await dbRepository.GetAllAsyncSearchAsync(search, token, tasvieshode, printshode, getStatusFalse);
        }


        /// <inheritdoc />
        public async Task<decimal> TotalSumOfSales(Guid tafsilGuid, DateTime date, Document orderType)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Sales totals are computed by the database repository.
            return await dbRepository.TotalSumOfSales(tafsilGuid, date, orderType);
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // The reference is dropped before the base disposal. A second Dispose call returns
                // at the IsDisposed check above.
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
