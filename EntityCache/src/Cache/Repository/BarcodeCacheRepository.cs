/*
 * Wraps a database barcode repository with an in-memory ConcurrentDictionary keyed by barcode
 * string, kept alongside the TimingCache the base class uses. GetAsync reads the dictionary first
 * and falls back to DbRepository only on a miss, storing non-null results. GetByPrdGuidAsync
 * always queries the database and offers every row it returns to the dictionary. The three remove
 * methods first evict the affected barcodes from the dictionary, then pass the delete to
 * DbRepository and wrap its result in a ReturnedSaveFuncInfo. Each lookup and remove method throws
 * ObjectDisposedException once disposed, logs caught exceptions instead of rethrowing, and reports
 * cancellation through a null or error result rather than an exception.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class BarcodeCacheRepository : CacheRepositoryNoGuiId<BarcodeBusiness,string>, IBarcodeRepository
    {
        /// <summary>
        /// Same object as the constructor's dbRepository, held as IBarcodeRepository so the barcode
        /// and product calls can be made; set to null by Dispose.
        /// </summary>
        private IBarcodeRepository DbRepository;
        /// <summary>
        /// Barcode-to-entity lookup shared by all methods. GetAsync and GetByPrdGuidAsync add
        /// entries, and only the remove methods of this class take them out; nothing here expires
        /// them. TryAdd leaves an existing entry in place, so the first instance stored for a
        /// barcode is the one kept.
        /// </summary>
        private ConcurrentDictionary<string, BarcodeBusiness> Entities = new ConcurrentDictionary<string, BarcodeBusiness>();
        public BarcodeCacheRepository(INoGuidRepository<BarcodeBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // The cast throws InvalidCastException if the repository passed in does not also
            // implement IBarcodeRepository.
            DbRepository = (IBarcodeRepository)dbRepository;
            // The string-keyed TimingCache uses the BarcodeMapper singleton from Mapper. It is a
            // separate store from the Entities dictionary.
            TimingCache = new TimingCache<string, BarcodeBusiness>(Mapper, CachingTime);
        }
        protected override TimingCache<string, BarcodeBusiness> TimingCache { get; set; }

        public override PacketParser.Mapping.IItemMapper<BarcodeBusiness, BarcodeBusiness> Mapper => BarcodeMapper.Instance;

        /// <summary>
        /// A repeat call returns at once because of the IsDisposed check. Any exception from
        /// teardown is logged and swallowed, not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {

                if (IsDisposed)
                {
                    return;
                }
                // Drops this class's references before the base class tears down its own state.
                DbRepository = null;
                Entities = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Returns null in several cases: a null or empty barcode, cancellation, no database match,
        /// or a caught exception. Callers cannot tell these apart from the result alone. Example:
        /// the first call for "X" misses the dictionary, loads "X" from DbRepository and stores it.
        /// A second call for "X" returns that same stored instance without touching the database.
        /// </summary>
        public async Task<BarcodeBusiness> GetAsync(string barcode, CancellationToken token)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Disposed in the finally block, so the timing is closed on every return path,
            // including the early null returns.
            PerfMonitor monitor = new PerfMonitor("GetAsync");
            try
            {
                // Checked before the dictionary lookup because ConcurrentDictionary throws
                // ArgumentNullException on a null key.
                if (string.IsNullOrEmpty(barcode))
                {
                    return null;
                }
                Entities.TryGetValue(barcode, out BarcodeBusiness ent);
                if (token.IsCancellationRequested)
                {
                    return null;
                }
                if (ent != null)
                {
                    return ent;
                }
                if (token.IsCancellationRequested)
                {
                    return null;
                }
                // Reached only on a miss. Concurrent misses for the same barcode each query the
                // database, and the later TryAdd calls keep the first result.
                BarcodeBusiness entity = await DbRepository.GetAsync(barcode, token);
                if (token.IsCancellationRequested)
                {
                    return null;
                }
                // Null results are not stored, so a barcode that the database lacks is queried
                // again on every call.
                if (entity != null)
                {
                    Entities.TryAdd(barcode, entity);
                }
                return entity;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }
        /// <summary>
        /// Always goes to the database and never reads the dictionary. The remove methods also use
        /// it to find which barcodes to evict. Returns null on cancellation or a caught exception;
        /// otherwise it returns the database list as received, including an empty or null list.
        /// </summary>
        public async Task<List<BarcodeBusiness>> GetByPrdGuidAsync(List<Guid> prdGuid, CancellationToken token)
        {
            // Progress marker written to the error log so a failure can be placed. For example,
            // line=3 means the exception came from the dictionary add, such as one caused by a
            // null BarCode key.
            int line = 0;
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            PerfMonitor monitor = new PerfMonitor(nameof(GetByPrdGuidAsync));
            try
            {
                line = 1;
                List<BarcodeBusiness> lstResult = await DbRepository.GetByPrdGuidAsync(prdGuid, token);
                if (token.IsCancellationRequested)
                {
                    return null;
                }
                line = 2;
                // The null-conditional makes a null list compare false, which skips the loop.
                if (lstResult?.Count > 0)
                {

                    foreach (BarcodeBusiness item in lstResult)
                    {
                        line = 3;
                        Entities.TryAdd(item.BarCode, item);
                        line = 4;
                        // Cancelling partway through leaves the items already added in the
                        // dictionary and returns null instead of the list.
                        if (token.IsCancellationRequested)
                        {
                            return null;
                        }
                    }
                }
                return lstResult;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line={line}");
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }
        /// <summary>
        /// Evicts from the dictionary every barcode the database lists for the product, then asks
        /// DbRepository to delete by product. Example: if the product has barcodes "A" and "B", the
        /// lookup first offers both to the dictionary, the loop removes both, and then the database
        /// delete runs. If the lookup fails and returns null, eviction is skipped, but the database
        /// delete still runs unless cancelled.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsyncByPrdGuid(Guid prdGuid, short tryCount, string tranName, CancellationToken token)
        {
            int line = 0;
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            PerfMonitor monitor = new PerfMonitor("RemoveAsync_prdGuid");
            ReturnedSaveFuncInfo returnedData = new ReturnedSaveFuncInfo();
            try
            {
                line = 1;
                if (token.IsCancellationRequested)
                {
                    return returnedData.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                List<BarcodeBusiness> list = await GetByPrdGuidAsync(new List<Guid> { prdGuid }, token);
                if (token.IsCancellationRequested)
                {
                    return returnedData.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                line = 2;
                if (list != null && list.Any())
                {
                    if (token.IsCancellationRequested)
                    {
                        return returnedData.AddErrorTokenIsCancelled("token is Cancelled!");
                    }
                    line = 3;
                    foreach (BarcodeBusiness entity in list)
                    {
                        if (token.IsCancellationRequested)
                        {
                            return returnedData.AddErrorTokenIsCancelled("token is Cancelled!");
                        }
                        line = 4;
                        // The TryRemove result is ignored, so a barcode that is already absent is
                        // not an error.
                        Entities.TryRemove(entity.BarCode, out BarcodeBusiness ent);
                        line = 5;
                    }
                }
                line = 10;
                if (token.IsCancellationRequested)
                {
                    return returnedData.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                // The dictionary is cleared before the database delete. If the delete then fails,
                // the rows still exist, and a later GetAsync simply reloads them from the
                // database.
                returnedData.AddReturnedValue(await DbRepository.RemoveAsyncByPrdGuid(prdGuid, tryCount, tranName, token));
                return returnedData;
            }
            catch (Exception ex)
            {
                // The log records both the progress marker and IsDisposed. The exception is also
                // handed to returnedData, so the caller sees the failure in the result.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//IsDisposed:{IsDisposed}");
                returnedData.AddReturnedValue(ex);
                return returnedData;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Removes the barcode from the dictionary before checking cancellation, so a cancelled
        /// call has still evicted it while leaving the database row in place. A null barCode makes
        /// TryRemove throw, and the catch turns that into an error result.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(string barCode, short tryCount, string tranName, CancellationToken token)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            PerfMonitor monitor = new PerfMonitor("RemoveAsync_StringBarcode");
            ReturnedSaveFuncInfo returnedData = new ReturnedSaveFuncInfo();
            try
            {
                Entities.TryRemove(barCode, out BarcodeBusiness entity);
                if (token.IsCancellationRequested)
                {
                    return returnedData.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                returnedData.AddReturnedValue(await DbRepository.RemoveAsync(barCode, tryCount, tranName, token));
                return returnedData;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                returnedData.AddReturnedValue(ex);
                return returnedData;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Same flow as RemoveAsyncByPrdGuid, but for a list of product guids. One database lookup
        /// covers them all, each returned barcode is evicted from the dictionary, and then a single
        /// database range delete runs.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveRangeAsync(List<Guid> prdGuid, short tryCount, string tranName, CancellationToken token)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            PerfMonitor monitor = new PerfMonitor(nameof(RemoveRangeAsync));
            ReturnedSaveFuncInfo returnedData = new ReturnedSaveFuncInfo();
            try
            {
                List<BarcodeBusiness> list = await GetByPrdGuidAsync(prdGuid, token);
                if (token.IsCancellationRequested)
                {
                    return returnedData.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                if (list != null && list.Any())
                {
                    foreach (BarcodeBusiness entity in list)
                    {
                        if (token.IsCancellationRequested)
                        {
                            return returnedData.AddErrorTokenIsCancelled("token is Cancelled!");
                        }
                        Entities.TryRemove(entity.BarCode, out BarcodeBusiness ent);
                    }
                }
                if (token.IsCancellationRequested)
                {
                    return returnedData.AddErrorTokenIsCancelled("token is Cancelled!");
                }
                returnedData.AddReturnedValue(await DbRepository.RemoveRangeAsync(prdGuid, tryCount, tranName, token));
                return returnedData;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                returnedData.AddReturnedValue(ex);
                return returnedData;
            }
            finally
            {
                monitor.Dispose();
            }
        }
    }
}
