/*
 * Wraps a store repository for detail entities with two caches: a timed cache of full entities
 * keyed by Guid, and a compact cache repository that holds summary objects built by
 * MapperTtoTCompact. Reads check the timed cache first and fall back to the store, caching
 * whatever the store returns. Saves go to the store first and then refresh the timed cache and the
 * compact cache. Most methods collect each step's outcome in a ReturnedSaveFuncInfo and log and
 * record exceptions instead of throwing them. Dispose releases both wrapped repositories and
 * blocks further use.
 */
using PacketParser.Entities;
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using PacketParser.Caching;
using PacketParser.Mapping;
using PacketParser.Entities.Interfaces;
using EntityCache.Core;
using System.Threading.Tasks;
using PacketParser.EventArgs;
using System.Linq;
using System.Threading;

namespace EntityCache.Cache
{
    /// <summary>
    /// Implements the same IDetailRepository&lt;T&gt; that it wraps, so callers can use it in place
    /// of the store repository. Subclasses supply the two mappers.
    /// </summary>
    public abstract class DetailCacheRepository<T, TCompact, U, UCompact> : SharedPerformanceEntites.Entities.Interfaces.INpDisposable, System.IDisposable, EntityCache.Core.IDetailRepository<T>
                                                                          where T : class, PacketParser.Entities.IHasGuid, PacketParser.Entities.Interfaces.ISyncFromClient2Server<T>, new()
                                                                          where TCompact : class, PacketParser.Entities.IHasGuid, new()
                                                                          where U : class, PacketParser.Entities.IHasGuid, PacketParser.Entities.Interfaces.ISyncFromClient2Server<U>, new()
                                                                          where UCompact : class, PacketParser.Entities.IHasGuid, new()
    {
        /// <summary>
        /// Copies one full entity onto another. The timed cache is built with it, and the
        /// save-result and delivery methods use it to copy a fresh store row onto the cached object
        /// in place.
        /// </summary>
        public abstract IItemMapper<T, T> MapperTtoT { get; }
        /// <summary>
        /// Builds or updates the compact summary of an entity. When the destination is null, its
        /// return value is used as a new summary.
        /// </summary>
        public abstract IItemMapper<T, TCompact> MapperTtoTCompact { get; }
        public bool IsDisposed { get; private set; } = false;
        /// <summary>
        /// The store that cache misses fall back to. It is set to null on Dispose.
        /// </summary>
        internal IDetailRepository<T> DbRepository { get; private set; }
        protected ICompactCacheRepository<TCompact, UCompact> CompactCacheRepository { get; set; }
        /// <summary>
        /// Counts store rows, while Count() counts only the entries currently held in the timed
        /// cache.
        /// </summary>
        public int DbCount { get { return DbRepository.DbCount; } }
        public WebContextHolder Context { get { return DbRepository.Context; } }
        /// <summary>
        /// Full entities keyed by Guid. Reads and saves fill it, and deletes, removes and keeps
        /// clear it.
        /// </summary>
        protected TimingCache<Guid, T> Entities { get; private set; }
        /// <summary>
        /// A null argument raises ArgumentNullException inside the try, where it is logged rather
        /// than rethrown, so the object is still built with that property left unset. MapperTtoT is
        /// read here, during base construction, so the subclass override must not depend on its own
        /// constructor having run.
        /// </summary>
        public DetailCacheRepository(ICompactCacheRepository<TCompact, UCompact> compactCacheRepository, IDetailRepository<T> dbRepository, int CachingTimeSeconds)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            using (new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    this.DbRepository = dbRepository ?? throw new ArgumentNullException("dbRepository");
                    this.CompactCacheRepository = compactCacheRepository ?? throw new ArgumentNullException("compactCacheRepository");
                    this.Entities = new TimingCache<Guid, T>(this.MapperTtoT, CachingTimeSeconds);
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Reads and writes the timed cache's own setting directly; no copy is kept here.
        /// </summary>
        public int CachingTime
        {
            get
            {
                return this.Entities.CachingTime;
            }
            set
            {
                this.Entities.CachingTime = value;
            }
        }

        public int Count()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return this.Entities.Count();
        }

        /// <summary>
        /// The timed cache is cleared before the store call, so if the store delete fails those ids
        /// are still uncached and the next GetAsync reloads them. items is enumerated three times,
        /// so a lazy sequence is evaluated again on each pass.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            using (new PacketParser.Entities.PerfMonitor())
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    Entities.Clear(items);
                    // The store is updated first, then the compact cache drops each summary.
                    ret.AddReturnedValue(await DbRepository.DeleteRangeAsync(items, tryCount, tranName));
                    // Makes one compact removal per id and adds each result to ret. An exception
                    // stops the loop, and later ids stay in the compact cache.
                    foreach (var item in items)
                        ret.AddReturnedValue(await CompactCacheRepository.RemoveFromEntitiesAsync(item, tryCount, tranName));
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }
        }

        /// <summary>
        /// Returns null for a store miss, a thread abort or any logged error, so callers cannot
        /// tell these cases apart. Example: a first call for id X misses the cache, loads X from
        /// the store and caches it; a second call within the caching time returns the same object
        /// without reading the store.
        /// </summary>
        public async Task<T> GetAsync(Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            using (new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    if (Entities == null)
                        throw new NullReferenceException("Entities");

                    T finalItem;
                    if (Entities.TryGetValue(guid, out finalItem))
                        return finalItem;

                    finalItem = await DbRepository.GetAsync(guid);

                    // A missing row is not cached, so each later lookup for that id goes to the
                    // store again.
                    if (finalItem == null)
                        return null;

                    // Keyed by the loaded entity's own Guid rather than by the guid argument.
                    Entities.UpdateTime(finalItem.Guid, finalItem);
                    return finalItem;
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike DeleteRangeAsync, the store is called first. If the store call throws, the timed
        /// cache and the compact cache keep the entry.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid item, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            using (new PacketParser.Entities.PerfMonitor())
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    ret.AddReturnedValue(await DbRepository.RemoveAsync(item, tryCount, tranName));
                    // The TryRemove result is discarded, so an id that is not cached is not
                    // treated as an error.
                    Entities.TryRemove(item, out _);
                    ret.AddReturnedValue(await CompactCacheRepository.RemoveFromEntitiesAsync(item, tryCount, tranName));
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }
        }

        public async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            using (new PacketParser.Entities.PerfMonitor())
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    // Cached copies of the ids not kept are dropped, from the timed cache and then
                    // from the compact cache, as the store drops their rows.
                    Entities.Clear(Entities.GetAll().Select(p => p.Guid).Except(items).ToList());
                    ret.AddReturnedValue(await DbRepository.KeepRangeAsync(items, tryCount, tranName));
                    ret.AddReturnedValue(await CompactCacheRepository.KeepRangeAsync(items, tryCount, tranName));
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }
        }

        /// <summary>
        /// The timed cache is refreshed only after the store save returns. If the store throws,
        /// both caches keep their old state.
        /// </summary>
        public virtual async Task<ReturnedSaveFuncInfo> SaveAsync(T item, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            using (new PacketParser.Entities.PerfMonitor())
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    ret.AddReturnedValue(await DbRepository.SaveAsync(item, tryCount, tranName));
                    Entities.UpdateTime(item.Guid, item);

                    // An existing summary is updated in place by the mapper with no call back to
                    // the compact repository, so the change lives only in that object. A missing
                    // summary is built with Map(item, null) and added.
                    var compact = await CompactCacheRepository.GetEntityAsync(item.Guid, tranName);
                    if (compact != null)
                    {
                        this.MapperTtoTCompact.Map(item, compact);
                    }
                    else
                    {
                        ret.AddReturnedValue(await CompactCacheRepository.AddToEntitiesAsync(this.MapperTtoTCompact.Map(item, null), tryCount, tranName));
                    }
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }

                return ret;
            }
        }

        public virtual async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<T> items, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            using (new PacketParser.Entities.PerfMonitor())
            {
                // Records the last step reached, which is written to the log on final failure: 0
                // means the store save did not finish, 1 the store saved, 2 the timed cache was
                // updated, 3 the summary was looked up, 4 it was updated and 5 it was added.
                int line = 0;
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    ret.AddReturnedValue(await DbRepository.SaveRangeAsync(items, tryCount, tranName));
                    line = 1;
                    foreach (var item in items)
                    {
                        Entities.UpdateTime(item.Guid, item);
                        line = 2;
                        var compact = await CompactCacheRepository.GetEntityAsync(item.Guid, tranName);
                        line = 3;
                        if (compact != null)
                        {
                            this.MapperTtoTCompact.Map(item, compact);
                            line = 4;
                        }
                        else
                        {
                            ret.AddReturnedValue(await CompactCacheRepository.AddToEntitiesAsync(this.MapperTtoTCompact.Map(item, null), tryCount, tranName));
                            line = 5;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On failure the whole method runs again after a one-second pause, including
                    // the store save of every item, with tryCount reduced by one; the result
                    // gathered so far is dropped. Example: tryCount 2 allows calls with 2, 1, 0
                    // and -1, which is four attempts, and only the attempt at -1 logs and returns
                    // the exception.
                    if (tryCount >= 0)
                    {
                        await Task.Delay(1000);
                        return await SaveRangeAsync(items, --tryCount, tranName);
                    }
                    else
                    {
                        PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "Type Error:" + typeof(T) + ",Line:" + line);
                        ret.AddReturnedValue(ex);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Has no try/catch, so store errors reach the caller, unlike the other write methods.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            ReturnedSaveFuncInfo ret = await DbRepository.SetSaveResultAsync(item, token, tryCount, tranName);

            T cached;
            // cached stays null when the id is not in the timed cache.
            Entities.TryGetValue(item.Guid, out cached);

            var dbitemLatest = await DbRepository.GetAsync(item.Guid);
            // This is a reference comparison. The fresh store row is copied onto the cached object
            // in place, so anything holding that object sees the updated values.
            if (dbitemLatest != cached)
            {
                MapperTtoT.Map(dbitemLatest, cached);
            }

            return ret;
        }

        /// <summary>
        /// The disposed check sits inside the try, so a disposed repository gives a logged
        /// ObjectDisposedException in the result rather than a thrown one. Otherwise it refreshes
        /// the cached object the same way SetSaveResultAsync does.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(this.GetType().Name);
                }
                ret.AddReturnedValue(await DbRepository.SetDeliveryAsync(del, token, tryCount, tranName));

                T cached;
                Entities.TryGetValue(del.Guid, out cached);
                var dbitemLatest = await DbRepository.GetAsync(del.Guid);
                if (dbitemLatest != cached)
                {
                    MapperTtoT.Map(dbitemLatest, cached);
                }
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// Reads straight from the store; neither cache is consulted or filled.
        /// </summary>
        public Task<List<T>> GetAllNotSentAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            return DbRepository.GetAllNotSentAsync();
        }

        /// <summary>
        /// A second call returns at once because IsDisposed is set before anything is released. An
        /// exception stops the remaining steps and is logged with the last marker reached.
        /// </summary>
        public virtual void Dispose()
        {
            int line = 0;
            try
            {
                if (IsDisposed == true)
                {
                    return;
                }
                line = 2;
                IsDisposed = true;
                line = 3;
                this.CompactCacheRepository?.Dispose();
                line = 4;
                this.CompactCacheRepository = null;
                line = 5;
                DbRepository?.Dispose();
                line = 6;
                DbRepository = null;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "Line:" + line);
            }
        }
    }
}
