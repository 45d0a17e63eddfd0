/*
 * Fronts an IEntityRepository with a Guid-keyed TimingCache. GetAsync answers from the cache when
 * it holds a non-null entry; otherwise it loads from the database repository and stores the
 * result. Saves update the cache and removes evict from it, and both then delegate to the database
 * repository, while report, delivery-status and not-sent queries bypass the cache.
 * SetSaveResultAsync and SetDeliveryAsync evict, persist, reload through GetAsync, detach an
 * order's linked Reception and Pardakht entries, and hand the latest database copy to Mapper.Map
 * with the cached object. Most public methods throw ObjectDisposedException once Dispose has run.
 */
using EntityCache.Core;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Caching;
using PacketParser.Mapping;
using static System.Net.Mime.MediaTypeNames;
using System.Net.Sockets;
using EntityCache.Core.Repository;

namespace EntityCache.Cache
{
    public abstract class CacheEntityRepository<T, K> : IEntityRepository<T, K>, IDisposable
        where T : class, IEntityCache, new()
    {
        /// <summary>
        /// Backing store for cache misses and for every persisting call; it is set in the
        /// constructor and nulled by Dispose.
        /// </summary>
        private IEntityRepository<T, K> dbRepository;

        public abstract IItemMapper<T, T> Mapper { get; }
        public bool IsDisposed { get; private set; }

        public WebContextHolder Context
        {
            get
            {
                return dbRepository.Context;
            }

        }

        public event Func<object, List<Guid>, Task> OnCollect;


        public CacheEntityRepository(IEntityRepository<T, K> dbRepository, int CachingTime)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);


            using (var pf = new PerfMonitor())
            {
                try
                {

                    // A null argument throws here but is caught below and only logged, which
                    // leaves both dbRepository and TimingCache null.
                    this.dbRepository = dbRepository ?? throw new ArgumentNullException(nameof(dbRepository));
                    // Mapper is an abstract property, so this reads the derived override before
                    // the derived constructor body has run; the override must not rely on fields
                    // that body sets.
                    TimingCache = new TimingCache<Guid, T>(Mapper, CachingTime);




                }
                catch (ThreadAbortException) { }
                catch (Exception e)

                {

                    // Any other construction failure is logged and swallowed, so the constructor
                    // returns normally instead of failing.
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        public TimingCache<Guid, T> TimingCache
        {
            get;
            private set;
        }


        /// <summary>
        /// Reads and writes the lifetime on the TimingCache itself, so a change applies to that
        /// cache rather than being kept here.
        /// </summary>
        public int CachingTime
        {

            get
            {
                return TimingCache.CachingTime;
            }
            set
            {
                TimingCache.CachingTime = value;
            }
        }

        /// <summary>
        /// Counts rows through the database repository, not cache entries.
        /// </summary>
        public int DbCount
        {
            get
            {
                return dbRepository.DbCount;
            }
        }





        public virtual async Task Add2CacheAsync(T item)
        {

            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Only Add2CacheAsync rejects an empty Guid; SaveAsync instead falls back to
            // Guid.Empty as its key.
            if (item.Guid == Guid.Empty)
                throw new ArgumentException("Guid is Empty");


            // The item is only cached and is never written to the database here.
            TimingCache.UpdateTime(item.Guid, item);
            // Awaiting a completed task keeps the method async while it does no asynchronous work.
            await Task.CompletedTask;

        }

        public async Task ClearCachedItemAsync(Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            T temp;
            // The removed value, if any, is discarded, and the database is not touched.
            TimingCache.TryRemove(guid, out temp);

        }

        public async Task ClearCachedAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            TimingCache.ClearAll();

        }

        public async Task<T> GetAsync(Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);


            T T;

            // A cached null counts as a miss, so a Guid whose database lookup returned null is
            // fetched again on each call.
            if (TimingCache.TryGetValue(guid, out T) && T != null)
                return T;

            // On a miss the database copy is loaded and cached under the requested Guid, even when
            // it is null.
            T = await dbRepository.GetAsync(guid);

            // The lock only serialises with other code that locks this TimingCache instance; the
            // TryGetValue above runs outside it, so concurrent misses for one Guid each read the
            // database.
            lock (TimingCache)
            {
                TimingCache.UpdateTime(guid, T);
            }
            return T;


        }
        /// <summary>
        /// متد مستقیم به دیتابیس است
        /// </summary>
        public List<K> GetAllByDeliveryStatus(bool isDelivered)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllByDeliveryStatus(isDelivered);
        }


        /// <summary>
        /// متد مستقیم به دیتابیس است
        /// </summary>
        public Task<List<K>> GetAllByDeliveryStatusAsync(bool isDelivered)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllByDeliveryStatusAsync(isDelivered);
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid item, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            T value;
            // Eviction comes first, so even if the database removal fails, the next GetAsync
            // reloads from the database.
            TimingCache.TryRemove(item, out value);
            return await dbRepository.RemoveAsync(item, tryCount, tranName);

        }

        public Task<ReturnedSaveFuncInfo> SaveAsync(T item, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // The cache is updated before the database save runs; a null item uses Guid.Empty as
            // its key.
            TimingCache.UpdateTime(item?.Guid ?? Guid.Empty, item);

            return dbRepository.SaveAsync(item, tryCount, tranName);
        }

        public Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // The cache is emptied before the database call, whatever that call's outcome.
            TimingCache.ClearAll();
            return dbRepository.RemoveAllAsync(tryCount, tranName);
        }


        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            T value;
            // Evicting first makes the GetAsync call below miss and load the entity after the save
            // result has been written.
            TimingCache.TryRemove(item?.Guid ?? Guid.Empty, out value);

            var ret = await dbRepository.SetSaveResultAsync(item, token, tryCount, tranName);
            var cached = await GetAsync(item?.Guid ?? Guid.Empty);
            
            // GetType() matches only the exact OrderBusiness type, not subclasses, and a null
            // cached value skips the block.
            if (cached?.GetType() == typeof(Business.OrderBusiness))
            {
                // The cast goes through object because C# does not convert an unconstrained type
                // parameter directly to a class type.
                var order = ((Business.OrderBusiness)(object)cached);
                // The linked entries are evicted before their Guids are cleared.
                await ClsCache.StaticCache.CacheRepository.IReception.ClearCachedItemAsync(order.ReceptionGuid);
                await ClsCache.StaticCache.CacheRepository.IPardakht.ClearCachedItemAsync(order.PardakhtGuid);
                // Clearing the Guids and navigation references detaches the cached order from the
                // Reception and Pardakht entries just evicted.
                order.ReceptionGuid = Guid.Empty;
                order.PardakhtGuid = Guid.Empty;
                order.Reception = null;
                order.Pardakht = null;

            }

            // A second database read fetches an instance to compare with the object now held in
            // the cache.
            var dbitemLatest = await dbRepository.GetAsync(item?.Guid ?? Guid.Empty);
            // With T constrained only to class, != compares references, so Map runs whenever the
            // two reads returned different instances.
            if (dbitemLatest != cached)
            {
                Mapper.Map(dbitemLatest, cached);
            }


            return ret;
        }


        /// <summary>
        /// Follows the same evict, persist, reload, detach and map sequence as SetSaveResultAsync,
        /// applied to a delivery record.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery item, CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            T value;
            TimingCache.TryRemove(item?.Guid ?? Guid.Empty, out value);

            var ret = await dbRepository.SetDeliveryAsync(item, token, tryCount, tranName);
            var cached = await GetAsync(item?.Guid ?? Guid.Empty);

            if (cached?.GetType() == typeof(Business.OrderBusiness))
            {
                var order = ((Business.OrderBusiness)(object)cached);
                await ClsCache.StaticCache.CacheRepository.IReception.ClearCachedItemAsync(order.ReceptionGuid);
                await ClsCache.StaticCache.CacheRepository.IPardakht.ClearCachedItemAsync(order.PardakhtGuid);
                order.ReceptionGuid = Guid.Empty;
                order.PardakhtGuid = Guid.Empty;
                order.Reception = null;
                order.Pardakht = null;

            }

            var dbitemLatest = await dbRepository.GetAsync(item?.Guid ?? Guid.Empty);
            if (dbitemLatest != cached)
            {
                Mapper.Map(dbitemLatest, cached);
            }


            return ret;
        }


        public Task<List<T>> GetAllNotSentAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetAllNotSentAsync();
        }

        public Task<K> GetReportAsync(Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return dbRepository.GetReportAsync(guid);
        }


        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed) return;

                // The flag is set before the repository is disposed, so a repeated Dispose returns
                // early even if the call below throws.
                IsDisposed = true;
                dbRepository?.Dispose();
                dbRepository = null;
                // The cache reference is dropped without clearing or disposing the cache.
                TimingCache = null;
            }
            catch (Exception e)
            {

                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }



    }
}
