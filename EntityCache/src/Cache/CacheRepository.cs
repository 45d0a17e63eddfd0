/*
 * Puts an in-memory TimingCache, inherited from CacheRepositoryNoGuiId and keyed by Guid, in front
 * of a database repository. Single reads check the cache first, fall back to the database and
 * store what they find. Saves go to the database first and refresh the cache only on success,
 * while removals evict from the cache before the database call. GetAllAsync loads the whole table
 * once through LoadCacheAsync, and the loaded flag is cleared when TimingCache raises OnCollect.
 * After Dispose every operation throws ObjectDisposedException; other exceptions are logged and
 * become null, an empty list or an error result.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EntityCache.Core;
using PacketParser.Caching;
using PacketParser.BusinessLayer;

namespace EntityCache.Cache
{
    public abstract class CacheRepository<T> : CacheRepositoryNoGuiId<T, Guid>, IRepository<T>, IDisposable where T : class, IHasGuid, new()
    {
        
        /// <summary>
        /// Raw "fully loaded" flag; set by LoadCacheAsync and cleared directly by
        /// TimingCache_OnCollect.
        /// </summary>
        bool _isCached;
        /// <summary>
        /// Reads as loaded only while the cache also holds entries. After a load that returned no
        /// rows, Count() is 0, so the next GetAllAsync tries the database again.
        /// </summary>
        protected bool isCached
        {
            get { return _isCached && Count() > 0; }
            set { _isCached = value; }
        }


        /// <summary>
        /// Hides the base property with a typed view, so Guid-based calls such as GetAsync,
        /// KeepRangeAsync and DeleteRangeAsync are available. The constructor hands the base an
        /// IRepository&lt;T&gt;.
        /// </summary>
        protected new IRepository<T> DbRepository
        {
            get { return (IRepository<T>)base.DbRepository; }
        }

        public CacheRepository(IRepository<T> dbRepository, int CachingTime)
            : base(dbRepository, CachingTime)
        {
        }

        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Returns at once on a second call. The collect handler is detached before base disposal
        /// so no callback reaches a disposed instance. Errors are logged, not thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;
                TimingCache.OnCollect -= TimingCache_OnCollect;

                base.Dispose();
                
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Declared with new, so a caller holding the base type gets the base GetAsync, not this
        /// one.
        /// </summary>
        public new async Task<T> GetAsync(Guid guid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (var pm = new PerfMonitor())
            {
                // Records the last step reached; the error log prints it together with the cache
                // and disposed state.
                int line = 0;
                try
                {
                    line = 1;
                    // Guid.Empty never reaches the cache or the database.
                    if (guid == Guid.Empty) return null;

                    line = 2;
                    T ret;
                    TimingCache.TryGetValue(guid, out ret);

                    line = 3;
                    // On a miss the entity is read from the database, and only a non-null result
                    // is cached. A missing row therefore hits the database on every request.
                    if (ret == null)
                    {
                        line = 4;
                        ret = await DbRepository.GetAsync(guid);

                        line = 5;
                        if (ret != null)
                            TimingCache.UpdateTime(ret.Guid, ret);

                        line = 7;
                    }

                    line = 8;
                    return ret;
                }
                catch (System.Threading.ThreadAbortException) { return null; }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//TimingCache is null:{TimingCache == null}//isDisposed:{IsDisposed}"); return null; }
            }
        }

        /// <summary>
        /// Ensures the full table is loaded, then answers from the cache. If LoadCacheAsync fails
        /// it only logs, so this returns whatever the cache holds.
        /// </summary>
        public virtual async Task<List<T>> GetAllAsync()
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (var pm = new PerfMonitor())
            {
                try
                {
                    await LoadCacheAsync();

                    return TimingCache.GetAll();
                }
                catch (System.Threading.ThreadAbortException) { return null; }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return new List<T>(); }
            }
        }

        /// <summary>
        /// The database save comes first. The cache is updated only when the result has no error,
        /// so a failed save never leaves unsaved state in the cache.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SaveAsync(T item, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            int line = 0;
            using (var pm = new PerfMonitor())
            {
                try
                {
                    line = 1;
                    ReturnedSaveFuncInfo ret = await DbRepository.SaveAsync(item, tryCount, tranName);

                    line = 2;
                    if (ret.HasError) return ret;

                    line = 3;
                    TimingCache.UpdateTime(item.Guid, item);

                    line = 4;
                    return ret;
                }
                catch (System.Threading.ThreadAbortException) { return null; }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        public override async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<T> items, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            int line = 0;
            // A null or empty sequence returns a fresh result without any database call.
            if (items == null || items.Count() <= 0) return new ReturnedSaveFuncInfo();
            using (var pm = new PerfMonitor())
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

                try
                {
                    line = 1;
                    // The base result is merged into ret, so its errors surface through
                    // ret.HasError and stop the cache update.
                    ret.AddReturnedValue(await base.SaveRangeAsync(items, tryCount, tranName));

                    line = 2;
                    if (ret.HasError) return ret;

                    line = 3;
                    // Null entries are skipped; each other item replaces its cached copy under its
                    // Guid.
                    foreach (var item in items)
                        if (item != null)
                            TimingCache.UpdateTime(item.Guid, item);

                    line = 4;
                    return ret;
                }
                catch (System.Threading.ThreadAbortException x) { ret.AddReturnedValue(x); return ret; }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
                    ret.AddReturnedValue(ex);
                    return ret;
                }
            }
        }

        /// <summary>
        /// The cache is cleared before the database removal. If that removal fails, the cache stays
        /// empty and the next GetAllAsync reloads from the database.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (var pm = new PerfMonitor())
            {
                try
                {
                    TimingCache.ClearAll();
                    return await base.RemoveAllAsync(tryCount, tranName);
                }
                catch (System.Threading.ThreadAbortException x) { return new ReturnedSaveFuncInfo(x); }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return new ReturnedSaveFuncInfo(ex); }
            }
        }

        /// <summary>
        /// items lists the Guids to keep. Example: keep {A, B} with {A, B, C} cached, and C is
        /// evicted before the database applies the same rule. A null items throws inside the try
        /// and is returned as an error result.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (var pm = new PerfMonitor())
            {
                try
                {
                    // HashSet makes each membership test constant time during the scan of cached
                    // entries.
                    HashSet<Guid> mainBom = new HashSet<Guid>();
                    foreach (var item in items)
                        mainBom.Add(item);

                    foreach (var item in TimingCache.GetAll())
                        if (!mainBom.Contains(item.Guid))
                        {
                            T tmp;
                            TimingCache.TryRemove(item.Guid, out tmp);
                        }

                    return await this.DbRepository.KeepRangeAsync(items, tryCount, tranName);
                }
                catch (System.Threading.ThreadAbortException x) { return new ReturnedSaveFuncInfo(x); }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return new ReturnedSaveFuncInfo(ex); }
            }
        }

        /// <summary>
        /// The inverse of KeepRangeAsync: delete {C} with {A, B, C} cached evicts only C, then the
        /// database deletes the same Guids.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (var pm = new PerfMonitor())
            {
                try
                {
                    HashSet<Guid> mainBom = new HashSet<Guid>();
                    foreach (var item in items)
                        mainBom.Add(item);

                    foreach (var item in TimingCache.GetAll())
                        if (mainBom.Contains(item.Guid))
                        {
                            T tmp;
                            TimingCache.TryRemove(item.Guid, out tmp);
                        }

                    return await this.DbRepository.DeleteRangeAsync(items, tryCount, tranName);
                }
                catch (System.Threading.ThreadAbortException x) { return new ReturnedSaveFuncInfo(x); }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return new ReturnedSaveFuncInfo(ex); }
            }
        }

        /// <summary>
        /// Evicts first, so the entry is gone from the cache even when the database call returns an
        /// error.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (var pm = new PerfMonitor())
            {
                try
                {
                    T tmp;
                    TimingCache.TryRemove(guid, out tmp);
                    return await this.DbRepository.RemoveAsync(guid, tryCount, tranName);
                }
                catch (System.Threading.ThreadAbortException x) { return new ReturnedSaveFuncInfo(x); }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return new ReturnedSaveFuncInfo(ex); }
            }
        }
       
        /// <summary>
        /// Runs when TimingCache collects. It detaches itself and clears _isCached, so the next
        /// GetAllAsync reloads the full table. The arguments are not used.
        /// </summary>
        async private Task TimingCache_OnCollect(object arg1, List<Guid> arg2)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (var pm = new PerfMonitor())
            {
                try { TimingCache.OnCollect -= TimingCache_OnCollect; _isCached = false; return; }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); return; }
            }
        }

        /// <summary>
        /// Double-checked load: isCached is tested before and after taking Locks.DbReadSemaphore,
        /// so callers queued behind the first loader return without loading again. The semaphore is
        /// released in finally even when the read throws.
        /// </summary>
        protected async Task LoadCacheAsync()
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (var pm = new PerfMonitor($"LoadCache___type:{typeof(T)}_cached:{isCached.ToString()}"))
            {
                try
                {
                    if (isCached) return;
                    await Locks.DbReadSemaphore.WaitAsync();
                    try
                    {
                        if (isCached) return;

                        var items = await DbRepository.GetAllAsync();
                        // Any earlier subscription is removed first, so at most one is attached.
                        // The handler removes itself on the first collect.
                        TimingCache.OnCollect -= TimingCache_OnCollect;
                        TimingCache.OnCollect += TimingCache_OnCollect;

                        // A null or empty result caches nothing. isCached is still set, but the
                        // getter reads false while Count() is 0.
                        if (items?.Count > 0)
                            foreach (var item in items)
                                TimingCache.UpdateTime(item.Guid, item);

                        isCached = true;
                    }
                    finally
                    {
                        Locks.DbReadSemaphore.Release();
                    }
                }
                catch (System.Threading.ThreadAbortException) { return; }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
            }
        }
    }
}
