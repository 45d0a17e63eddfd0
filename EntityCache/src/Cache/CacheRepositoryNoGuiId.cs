/*
 * Wraps an INoGuidRepository for entities without a Guid key: reads and saves go straight to the
 * database repository. The TimingCache, supplied by a derived class, is counted, cleared by
 * RemoveAllAsync and disposed along with the repository. Failures in the data methods are logged
 * and turned into return values instead of exceptions. GetAllAsync falls back to an empty list,
 * and the save and remove methods return a ReturnedSaveFuncInfo built from the exception. Calling
 * a data method after Dispose still throws ObjectDisposedException.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Cache
{
    public abstract class CacheRepositoryNoGuiId<T, TCacheKey> : INoGuidRepository<T>, IDisposable
       where T : class, new()
    {
        /// <summary>
        /// Abstract, so the derived class picks the key type and creates the cache; this class
        /// never adds entries to it.
        /// </summary>
        protected abstract TimingCache<TCacheKey, T> TimingCache { get; set; }

        public WebContextHolder Context
        {
            get
            {
                return DbRepository.Context;
            }

        }

        public abstract IItemMapper<T, T> Mapper { get; }
        protected INoGuidRepository<T> DbRepository { get; set; }

        public int DbCount
        {
            get
            {
                return DbRepository.DbCount;
            }
        }

        /// <summary>
        /// Only stored here; nothing in this class reads it, so any use of it falls to derived
        /// classes.
        /// </summary>
        protected int CachingTime { get; set; }

        public CacheRepositoryNoGuiId(INoGuidRepository<T> dbRepository, int cachingTime)
        {
            using (var pf = new PerfMonitor())
            {
                try
                {

                    // A null repository is caught and logged below, which leaves DbRepository null
                    // instead of failing construction.
                    DbRepository = dbRepository ?? throw new ArgumentNullException(nameof(dbRepository));
                    CachingTime = cachingTime;

                }
                catch (Exception e)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }


        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Counts cached entries, not database rows as DbCount does, and does not check IsDisposed.
        /// </summary>
        public int Count()
        {
            return TimingCache.Count();
        }

        public virtual async Task<List<T>> GetAllAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor(); ;

            try
            {

                return await DbRepository.GetAllAsync();
            }
            catch (Exception e)
            {

                WebErrorLog.ErrorLogInstance.StartLog(e);
            }

            // Reached only when the database call threw, so an empty list here looks the same to
            // callers as an empty table.
            return new List<T>();


        }

        public virtual async Task<ReturnedSaveFuncInfo> SaveAsync(T item, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor();

            try
            {

                return await DbRepository.SaveAsync(item, tryCount, tranName);
            }
            catch (OperationCanceledException e)
            {

                // Cancellation is returned as a result without being logged; other exceptions are
                // logged first.
                return new ReturnedSaveFuncInfo(e);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);

                return new ReturnedSaveFuncInfo(e);

            }

        }

        public virtual async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<T> items, short tryCount, string tranName)
        {


            // Set to 1 just before the database call and written into the error log together with
            // the disposal flag.
            int line = 0;
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

            // A null or empty batch returns an empty result without touching the database or
            // starting a PerfMonitor.
            if (items == null || !items.Any())
                return ret;

            using var monitor = new PerfMonitor();

            try
            {
                line = 1;
                ret.AddReturnedValue(await DbRepository.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception e)
            {
                // The log entry includes the whole batch serialised as indented JSON, so its size
                // grows with the number of items.
                WebErrorLog.ErrorLogInstance.StartLog(e, $"line:{line}//IsDisposed:{IsDisposed}//Data:{items.ToStringJson(Newtonsoft.Json.Formatting.Indented)}");

                ret.AddReturnedValue(e);
            }



            return ret;

        }

        public virtual async Task<ReturnedSaveFuncInfo> RemoveAllAsync( short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor();


            
            try
            {
                // The cache is emptied before the database removal, so it stays empty even when
                // that removal fails.
                TimingCache.ClearAll();
                return await DbRepository.RemoveAllAsync(tryCount, tranName);

            }
            catch (ThreadAbortException e)
            {

                // A thread abort is returned as a result without being logged.
                return new ReturnedSaveFuncInfo(e);
            }
            catch (Exception e)
            {

                WebErrorLog.ErrorLogInstance.StartLog(e);

                return new ReturnedSaveFuncInfo(e);
            }

        }

       

        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed) return;

                IsDisposed = true;

                DbRepository?.Dispose();
                DbRepository = null;

                // Unlike CacheEntityRepository, the cache is cleared and disposed here, and each
                // call is guarded against a null cache.
                TimingCache?.ClearAll();
                TimingCache?.Dispose();
                TimingCache = null;

               
            }
            catch (Exception e)
            {

                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }



    }
}
