/*
 * Caches KolBusiness records by Guid in a TimingCache and forwards Kol-specific queries and writes
 * to a typed database repository. The reads go directly to that repository without consulting the
 * cache: GetAsync by code, CountChilderenNotZeroAsync, the search, NextCodeInGroupAsync and
 * GetAllGardeshSanadAsync. SaveRangeAsync is the only method that writes to both stores. It saves
 * the whole list through the database repository and, only when that reports no error, refreshes
 * each saved item in the TimingCache. Every query and write method checks IsDisposed before it
 * touches the repository.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    public class KolCacheRepository : CacheRepository<
                                    KolBusiness>
					            , IKolRepository
    {
        /// <summary>
        /// Typed copy of the repository also given to the base, needed for the Kol-only methods and
        /// set to null in Dispose.
        /// </summary>
        private IKolRepository dbRepository;
        public override PacketParser.Mapping.IItemMapper<
            KolBusiness, KolBusiness> Mapper
        {
            get
            {
                return KolMapper.Instance;
            }
        }

        public KolCacheRepository(
            IKolRepository dbRepository, int CachingTime)
            : base
                (
                dbRepository, CachingTime
                )
        {
            this.dbRepository = dbRepository;
            this.TimingCache = new TimingCache<Guid,
                                      KolBusiness
                                      >
                                      (this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, KolBusiness> TimingCache { get; set; }


        /// <summary>
        /// Looks a record up by its code string in the database. The TimingCache, which is keyed by
        /// Guid, is not consulted.
        /// </summary>
        public Task<KolBusiness> GetAsync(
            string codeKol)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAsync(codeKol);
        }



        /// <summary>
        /// Forwards the Guid and returns the database layer's count unchanged.
        /// </summary>
        public Task<int> CountChilderenNotZeroAsync(Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return
                dbRepository.CountChilderenNotZeroAsync(guid);
        }


        /// <summary>
        /// Saves the list through the database layer, then, if that succeeded, refreshes each item
        /// in the cache. A null or empty list returns a default result without touching either.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveRangeAsync(List<KolBusiness> lstHesabsListKol, short tryCount, string tranName)
        {
            // The disposed check and the empty-list check sit outside the try, so
            // ObjectDisposedException reaches the caller while later errors are turned into
            // results.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            if (lstHesabsListKol == null || lstHesabsListKol.Count() <= 0)
                return new ReturnedSaveFuncInfo();
            // The PerfMonitor is disposed when control leaves the using block, whether on success,
            // on the early return after an error, or from either catch.
            using (PerfMonitor monitor = new PerfMonitor("SaveRangeAsync", @"SharedEntityCache\Cache\Repository\Accounting\KolCacheRepository.cs"))
                try
                {
                    ReturnedSaveFuncInfo fRes = await
            this.dbRepository.SaveRangeAsync(lstHesabsListKol, tryCount, tranName)
            ;
                    // A failed save leaves the cache alone; otherwise every item is re-timed under
                    // its own Guid.
                    if (fRes.HasError) return fRes;
                    // Runs only after the database save has completed, in list order. An exception
                    // part-way through leaves the earlier items updated and is caught below as an
                    // error result.
                    foreach (var item in lstHesabsListKol)
                    {
                        this.TimingCache.UpdateTime(item.Guid, item);
                    }
                    return fRes;
                }
                catch (ThreadAbortException exx)
                {
                    // Both catch blocks return the exception wrapped in a ReturnedSaveFuncInfo,
                    // with the method name, the file path and a fixed number, instead of throwing
                    // it.
                    return new ReturnedSaveFuncInfo(exx, "", "SaveRangeAsync", @"SharedEntityCache\Cache\Repository\Accounting\KolCacheRepository.cs", 51);
                }
                catch (Exception ex)
                {
                    return new ReturnedSaveFuncInfo(ex, "", "SaveRangeAsync", @"SharedEntityCache\Cache\Repository\Accounting\KolCacheRepository.cs", 54);
                }
        }

        /// <summary>
        /// The CancellationTokenSource and the getStatusFalse flag are passed through untouched,
        /// and getStatusFalse defaults to false.
        /// </summary>
        public Task<List<KolBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllAsync(search, token, getStatusFalse);
        }


        /// <summary>
        /// Asks the database layer for the next code inside the given group. The cache is not
        /// consulted.
        /// </summary>
        public Task<string> NextCodeInGroupAsync(Guid groupGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return dbRepository.NextCodeInGroupAsync(groupGuid);
        }


        /// <summary>
        /// Changes the status in the database only, and nothing here updates the TimingCache entry
        /// for the same Guid.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> ChangeStatusAsync(
            Guid guid, bool status,
            short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return dbRepository.ChangeStatusAsync(
                guid, status, tryCount, tranName);
        }




        /// <summary>
        /// Forwards the two dates and the three code strings in the order given. Code1, Code2 and
        /// Code share a type, so argument order matters.
        /// </summary>
        public Task<List<SanadDetReportBusiness>> GetAllGardeshSanadAsync(
            DateTime Date1, DateTime Date2, string Code1, string Code2, string Code)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            return dbRepository.GetAllGardeshSanadAsync(Date1, Date2, Code1, Code2, Code);
        }

        #region IDisposable Support
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Cleared before base.Dispose, so this object stops holding the database
                // repository even if the base cleanup throws.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog
                    (ex, "", "Dispose",
              @"SharedEntityCache\Cache\Repository\Accounting\KolCacheRepository.cs", 92);
            }
        }
        #endregion
    }
}
