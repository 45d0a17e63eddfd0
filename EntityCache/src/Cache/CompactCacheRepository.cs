using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using EntityCache.Core;

namespace EntityCache.Cache
{
    /// <summary>
    /// This is a DAL caching layer class. It stores DAL models data retornd from the database into a internal timer cache object.
    /// The caching layer will manage all internal data pulls from the DAL caching layer.  
    /// The caching layer object exposes all CRUD functions for external callers.  
    /// NOTE: For caching read:map layer.  Thus we use T for both.
    /// </summary>
    /// <typeparam name="T" >models which is equal to caching class</typeparam>
    /// <typeparam name="U" >db entities</typeparam>
    public class CompactCacheRepository<T, U> : ICompactCacheRepository<T, U>
       where T : class, IHasGuid, new()
        where U : class, IHasGuid, new()
    {
        // Variables
        #region Variables        
        /// <summary>
        /// Determines if the collection has been cached from the database.  Exclude an empty collection.  
        /// </summary>
        bool _isCached = false;
        bool _isDisposed = false;
        #endregion Varible

        #region attr
        /// <summary>
        /// a mapper for convert U to T
        /// </summary>
        public IItemMapper<T, T> MapperForCaching { get; set; }//caching map is null in this context so need to have it
        /// <summary>
        /// Accessor for delegate collection manager.  
        /// </summary>
        protected TimingCache<System.Guid, T> TimingCache;

        /// <summary>
        /// repository handed over by the lightweight constructor
        /// </summary>
        private ICusCompact dbRepository;

        /// <summary>
        /// caching time handed over by the lightweight constructor
        /// </summary>
        private int cachingTime;

        /// <summary>
        /// Indicates if the object is disposed or not.
        /// </summary>
        public bool IsDisposed
        {
            get { return _isDisposed; }
        }

        /// <summary>
        /// Determines if the collection has been cached from the database.  Excludes an empty collection.  
        /// </summary>
        protected bool isCached
        {
            get
            {
                // An empty cache counts as not loaded even when the flag is set, so a load that
                // returned no rows makes every later read go back to the database.
                return _isCached && TimingCache.Count() > 0;
            }

            set { _isCached = value; }
        }
        /// <summary>
        /// this is database repository
        /// </summary>
        internal ICompactRepository<T, U> DbRepository { get; set; }


        /// <summary>
        /// Cached Items Count
        /// </summary>
        public int DbCount
        {
            get { return DbRepository.DbCount; }
        }

        #endregion attr

        #region ctor -ish
        /// <summary>
        /// ctor cache delegate db repository injected
        /// </summary>
        /// <param name="dbRepository">database repository</param>
        /// <param name="CachingTime">caching time of the timing cache</param>
        /// <param name="mapperForCaching">mapper used by the timing cache</param>
        public CompactCacheRepository(ICompactRepository<T, U> dbRepository, int CachingTime, IItemMapper<T, T> mapperForCaching)
        {
            // This always passes in a constructor, since the flag starts false.
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                MapperForCaching = mapperForCaching;

                // A null repository throws here, but the catch below only logs it, so the object
                // is still built with no cache.
                DbRepository = dbRepository ?? throw new System.ArgumentNullException(nameof(dbRepository));
                // The collect handler is attached only in this constructor; the lighter
                // constructor leaves TimingCache and DbRepository null, so the cache methods
                // cannot be used on such an instance.
                TimingCache = new TimingCache<System.Guid, T>(mapperForCaching, CachingTime);
                TimingCache.OnCollect += TimingCache_OnCollect;
            }
            catch (System.Threading.ThreadAbortException)
            {
                //Test for http linux
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// holder
        /// </summary>
        public WebContextHolder Context
        {
            get { return DbRepository?.Context; }
        }
        /// <summary>
        /// ctor that only keeps the given repository and caching time
        /// </summary>
        /// <param name="dbRepository">repository to keep</param>
        /// <param name="cachingTime">caching time to keep</param>
        public CompactCacheRepository(ICusCompact dbRepository, int cachingTime)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }

            // Kept only in this field; DbRepository and the timing cache are not set by this
            // constructor.
            this.dbRepository = dbRepository;
            this.cachingTime = cachingTime;
        }
        #endregion ctor -ish

        #region public methods
        /// <summary>
        /// get an item from the delegate collection manager.  If the item is not cached yet
        /// calls to the database to retrieve it and then caches the item in the delegate collection manager.
        /// </summary>
        public async Task<T> GetAsync(System.Guid guid, string tranName)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();
            // The step number is logged with any exception, so keep the assignments in step order
            // when adding code.
            int line = 0;
            try
            {
                // The empty Guid never reaches the cache or the database; null is returned
                // straight away.
                if (guid == System.Guid.Empty)
                {
                    return null;
                }

                line = 1;
                TimingCache.TryGetValue(guid, out T item);

                line = 2;
                if (item != null)
                {
                    return item;
                }

                line = 3;
                // A null from the database is passed on to the cache as well and returned to the
                // caller unchanged.
                item = await DbRepository.GetAsync(guid, tranName);

                line = 4;
                // UpdateTime adds the item or refreshes its timer, so a fetched item stays cached
                // for the full caching time.
                TimingCache.UpdateTime(guid, item);

                line = 5;
                return item;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return null;
            }
            catch (System.Exception ex)
            {
                // Errors are logged and turned into a null result, so callers cannot tell a
                // failure from an item that does not exist.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
                return null;
            }
        }

        /// <summary>
        /// get all items from the delegate collection manager.  It the collection has not been loaded yet
        /// calls to the database to retrieve all items and then caches the items in the delegate collection manager.
        /// </summary>
        public async Task<List<T>> GetAllAsync()
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            int line = 0;
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();
            try
            {

                line = 1;
                // Fills the cache from the database when it is not loaded; errors inside the load
                // are logged there and not rethrown, so the cache may still be partial here.
                await LoadCacheAsync();//offer opportunity to do task before isCached is true


                line = 2;
                // Returns null once the cache has been released by Dispose.
                return TimingCache?.GetAll();


            }
            catch (System.Threading.ThreadAbortException)
            {
                //Test for http linux
                return null;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                return null;
            }
        }
        /// <summary>
        /// Keep only the items passed into this method.  Remove all others.  
        /// </summary>
        /// <param name="items">keys of the items to keep</param>
        public async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<System.Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                // first get the list of items in the cache that are NOT in the items in the method.  These are the items that we 
                // want to remove. 
                var removeKeys = (await GetAllAsync()).Select(p => p.Guid).Except(items)?.ToList();

                //then remove those items that we don't want to keep             
                ret.AddReturnedValue(await RemoveRangeFromEntitiesAsync(removeKeys, tryCount, tranName));
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        /// <summary>
        /// this method removes the items from the cache instance one by one.
        /// resides here because it will be inherited from every cache class instance.
        /// </summary>
        /// <param name="items">keys of the items to remove</param>
        public async Task<ReturnedSaveFuncInfo> RemoveFromEntitiesAsync(IEnumerable<System.Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // Null or empty input returns a success result without touching the cache.
                if (items != null && items.Count() > 0)
                {
                    foreach (System.Guid item in items)
                    {
                        // Each removal logs and returns its own error, and those results are not
                        // checked, so this call reports success even when a single removal fails.
                        await RemoveFromEntitiesAsync(item, tryCount, tranName);
                    }
                }

                return new ReturnedSaveFuncInfo();
            }
            catch (System.Threading.ThreadAbortException tex)
            {
                //Test for http linux
                return new ReturnedSaveFuncInfo(tex);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }

        }
        /// <summary>
        /// it is seperated from delete from RemoveFromEntity for flexibility to many functions in the future.
        /// </summary>
        /// <param name="item">key of the item to remove</param>
        public async Task<ReturnedSaveFuncInfo> RemoveFromEntitiesAsync(System.Guid item, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                TimingCache.TryRemove(item, out _);
                return new ReturnedSaveFuncInfo();
            }
            catch (System.Threading.ThreadAbortException tex)
            {
                //Test for http linux
                return new ReturnedSaveFuncInfo(tex);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }

        }

        /// <summary>
        /// removes the given items from the cache instance.
        /// </summary>
        /// <param name="items">keys of the items to remove</param>
        public async Task<ReturnedSaveFuncInfo> RemoveRangeFromEntitiesAsync(IEnumerable<System.Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // A null sequence throws here and comes back as a failed result rather than as an
                // exception.
                foreach (System.Guid item in items)
                {
                    TimingCache.TryRemove(item, out _);
                }
                return new ReturnedSaveFuncInfo();
            }
            catch (System.Threading.ThreadAbortException tex)
            {
                //Test for http linux
                return new ReturnedSaveFuncInfo(tex);
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }

        }
        #endregion public methods

        #region protected methods
        /// <summary>
        /// loads the cache with items captured in the database
        /// </summary>
        protected async Task LoadCacheAsync()
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            int line = 0;
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                line = 2;
                if (isCached)
                {
                    return;
                }

                line = 3;
                // One semaphore shared through Locks serialises every full database load, not only
                // the ones for this cache.
                await Locks.DbReadSemaphore.WaitAsync();

                line = 4;
                try
                {
                    line = 5;
                    // Checked again after the wait because another caller may have filled the
                    // cache while this one was blocked; without it the database is read twice.
                    if (isCached)
                    {
                        return;
                    }

                    line = 7;
                    var itms = await DbRepository.GetAllAsync();

                    line = 8;
                    foreach (T item in itms)
                    {
                        if (item != null)
                        {
                            line = 9;
                            TimingCache.UpdateTime(item.Guid, item);

                            line = 10;
                        }
                    }

                    line = 11;
                    // Set only after every row is in the cache, so a caller that sees it true
                    // never reads a half-filled cache.
                    isCached = true;
                    return;
                }
                finally
                {
                    // Released in finally so that the early return and any exception inside the
                    // guarded block both free the semaphore; otherwise later loads would wait
                    // forever.
                    Locks.DbReadSemaphore.Release();
                }

            }
            catch (System.Threading.ThreadAbortException)
            {
                isCached = false;
                //Test for http linux
                return;
            }
            catch (System.Exception ex)
            {
                // A failed load leaves the flag false so the next read tries the database again
                // instead of serving a partial cache.
                isCached = false;

                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//IsDisposed:{IsDisposed}");
                return;
            }
        }


        /// <summary>
        /// marks the cache as not loaded when the timing cache collects items
        /// </summary>
        /// <param name="arg1">sender</param>
        /// <param name="arg2">collected keys</param>
        private async Task TimingCache_OnCollect(object arg1, List<System.Guid> arg2)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            using PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // Only the raw flag is cleared; the getter also treats an empty cache as not
                // loaded, so either condition forces a reload on the next GetAllAsync.
                _isCached = false;// so that the next read reloads the cache from the database
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion protected methods

        #region Extended
        /// <summary>
        /// add item to cache only
        /// </summary>
        public async virtual Task<ReturnedSaveFuncInfo> AddToEntitiesAsync(T item, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            // A null item throws a NullReferenceException to the caller, because this method has
            // no catch.
            TimingCache.UpdateTime(item.Guid, item);
            return new ReturnedSaveFuncInfo();
        }

        /// <summary>
        ///this is handy to inject items into caching after getting them from database.
        ///*array passed looes itntegrity of type so need to do one by one   
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> AddRangeToEntitiesAsync(IEnumerable<T> items, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            // Null items are skipped one at a time, so a sequence that holds some nulls still adds
            // the rest.
            if (items?.Count() > 0)
            {
                foreach (var citem in items)
                {
                    if (citem != null)
                    {
                        TimingCache.UpdateTime(citem.Guid, citem);
                    }
                }
            }

            return new ReturnedSaveFuncInfo();
        }
        #endregion Extended

        #region obsolete
        /// <summary>
        /// The most condensed one to get entity swiftly with only a short time. 
        /// </summary>
        /// <param name="guid">key of the item</param>
        /// <param name="tranName">transaction name</param>
        public Task<T> GetEntityAsync(System.Guid guid, string tranName)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            return GetAsync(guid, tranName);

        }

        #endregion
        #region Dispose
        /// <summary>
        /// disposer of a object reference to keep garbage to be collected partially
        /// </summary>
        public virtual void Dispose()
        {
            // A second call to Dispose returns here without doing anything.
            if (IsDisposed)
            {
                return;
            }
            try
            {
                if (_isDisposed)
                {
                    return;
                }

                _isDisposed = true;

                // Disposes the injected repository as well, so the same repository must not be
                // used again after this.
                DbRepository.Dispose();
                DbRepository = null;
                dbRepository = null;
                // Every later call throws ObjectDisposedException, because the flag was set above.
                TimingCache = null;//mostly need to call this for cache delegate 

            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
    }
}
