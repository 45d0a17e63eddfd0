/*
 * Keeps PrdSerialBusiness items in a Guid-keyed TimingCache built from PrdSerialMapper. Read
 * queries by order detail, product, serial text or search pass straight through to the wrapped
 * IPrdSerialRepository. The two bulk removals work in order. First they delete in the database.
 * Only if that result carries no error do they walk the list from the inherited parameterless
 * GetAllAsync and evict every entry whose OrderGuid or PrdGuid matches. This keeps cached entries
 * in step with rows already removed from the store.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class PrdSerialCacheRepository : CacheRepository<PrdSerialBusiness>, IPrdSerialRepository
    {
        IPrdSerialRepository dbRepository;

        public PrdSerialCacheRepository(IPrdSerialRepository dbRepository, Int32 CachingTime) : base(dbRepository, CachingTime)
        {
            this.dbRepository = dbRepository;
            // Unlike its sibling repositories, this constructor has no IsDisposed check. The cache
            // uses the shared PrdSerialMapper and the same CachingTime as the base class.
            TimingCache = new TimingCache<Guid, PrdSerialBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, PrdSerialBusiness> TimingCache { get; set; }
        public override IItemMapper<PrdSerialBusiness, PrdSerialBusiness> Mapper => Mapping.BusinessMappers.Accounting.PrdSerialMapper.Instance;

        /// <summary>
        /// Passes the order detail Guid and the document type to the database together; no cached
        /// entries are consulted.
        /// </summary>
        public Task<List<PrdSerialBusiness>> GetAllAsync(Guid orderDetailGuid, Document orderType)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllAsync(orderDetailGuid, orderType);
        }

        public Task<List<PrdSerialBusiness>> GetAllAsync(Guid prdguid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllAsync(prdguid);
        }

        public Task<List<PrdSerialBusiness>> GetAllAsync(string serial)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllAsync(serial);
        }

        /// <summary>
        /// Finds a single serial by its text in the database; the Guid-keyed TimingCache cannot be
        /// searched by serial number.
        /// </summary>
        public Task<PrdSerialBusiness> GetAsync(string serialNumber)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAsync(serialNumber);
        }

        /// <summary>
        /// Returns the database's ReturnedSaveFuncInfo when it succeeds. Any exception, including
        /// one thrown by the disposal check, is turned into a fresh error result and not thrown.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveByOrderGuidAsync(Guid orderGuid, short tryCount, string tranName)
        {
            try
            {
                // This is inside the try block, so disposal is logged and returned as an error
                // result instead of thrown.
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);

                ReturnedSaveFuncInfo result;
                result = await dbRepository.RemoveByOrderGuidAsync(orderGuid, tryCount, tranName);
                // The cache is touched only after a successful database removal, so a failed
                // delete leaves cached entries as they were.
                if (!result.HasError)
                {
                    // Scans the full list from the inherited parameterless GetAllAsync and matches
                    // on OrderGuid. For example, if that list holds serials A and B for this order
                    // and C for another order, A and B are evicted by their Guid and C stays.
                    foreach (var item in await GetAllAsync())
                    {
                        if (item.OrderGuid == orderGuid)
                        {
                            PrdSerialBusiness valueBus;
                            // Eviction is keyed by each item's own Guid, the same key type the
                            // TimingCache was built with; the removed value is not used.
                            TimingCache.TryRemove(item.Guid, out valueBus);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Any failure, including a disposed object, yields a new ReturnedSaveFuncInfo
                // carrying the exception.
                var failed = new ReturnedSaveFuncInfo();
                failed.AddReturnedValue(ex);
                return failed;
            }
        }

        /// <summary>
        /// Unlike RemoveByOrderGuidAsync, the disposal check here is outside the try block, so a
        /// disposed instance throws to the caller instead of returning an error result.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveByPrdGuidAsync(Guid prdGuid, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Collects the database result and any later exception into one ReturnedSaveFuncInfo
            // that is returned at the end.
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                // The database result is merged into ret through AddReturnedValue, so ret.HasError
                // reflects the database outcome.
                ret.AddReturnedValue(await dbRepository.RemoveByPrdGuidAsync(prdGuid, tryCount, tranName));
                // On a database error, the method returns before the cache scan, so cached entries
                // for this product remain.
                if (ret.HasError)
                    return ret;
                // Every listed item with a matching PrdGuid is evicted by its Guid; items for
                // other products stay cached.
                foreach (var item in await GetAllAsync())
                {
                    if (item.PrdGuid == prdGuid)
                    {
                        PrdSerialBusiness valueBus;
                        TimingCache.TryRemove(item.Guid, out valueBus);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the database call or the scan is logged and added to ret, so
                // the caller gets it as an error result, not as a throw.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        public Task<List<PrdSerialBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllAsync(search, token, getStatusFalse);
        }

        /// <summary>
        /// This method clears the database reference before base disposal and logs any exception
        /// without rethrowing it.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                dbRepository = null;
                base.Dispose();
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
        }
    }
}
