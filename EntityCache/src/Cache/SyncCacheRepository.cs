/*
 * Adds the ISyncRepository calls to the base CacheRepository. Listing unsent entities passes
 * straight through, while recording a save result or a delivery writes to the database and then
 * refreshes the matching cached object. The refresh looks in the cache without loading on a miss,
 * reads the latest database copy, and hands both to Mapper.Map. The same repository is held twice:
 * once by the base and once as DbSyncRepository for the sync-specific calls.
 */
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.EventArgs;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.Mapping;
using Nito;
using EntityCache.Core.Repository;
using PacketParser.BusinessLayer;
using EntityCache.Core;

namespace EntityCache.Cache
{
    public abstract class SyncCacheRepository<T> : CacheRepository<T>, ISyncRepository<T> where T : class, IHasGuid, new()
    {
        public abstract override IItemMapper<T, T> Mapper { get; }
        protected ISyncRepository<T> DbSyncRepository { get; set; }

        public SyncCacheRepository(ISyncRepository<T> dbRepo, int CachingTime) : base(dbRepo, CachingTime)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var pf = new PerfMonitor())
            {

                try
                {

                    // The base constructor has already run with the same argument; a null here is
                    // caught and logged, which leaves DbSyncRepository null.
                    this.DbSyncRepository = dbRepo ?? throw new ArgumentNullException(nameof(dbRepo));

                }
                catch (ThreadAbortException) { }
                catch (Exception e)

                {

                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }



        public Task<List<T>> GetAllNotSentAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return DbSyncRepository.GetAllNotSentAsync();
        }



        public async Task<ReturnedSaveFuncInfo> SetSaveResult(SaveResponse item, CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // The database write comes first, and item must be non-null because item.Guid is read
            // without a check. Unlike CacheEntityRepository, the entry is not evicted, so the
            // cached instance survives and is passed to Mapper.Map below.
            var ret = await DbSyncRepository.SetSaveResult(item, token, tryCount, tranName);
            T cached;
            // On a miss cached stays null, and there is no cached object to refresh.
            TimingCache.TryGetValue(item.Guid, out cached);
            var dbitemLatest = await DbRepository.GetAsync(item.Guid);
            // != compares references here, so Map is skipped only on a cache miss or when the
            // database returned the cached instance itself.
            if (cached != null && dbitemLatest != cached)
            {
                Mapper.Map(dbitemLatest, cached);
            }

            return ret;
        }

        public async Task<ReturnedSaveFuncInfo> SetDelivery(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Follows the same write, lookup and map sequence as SetSaveResult, keyed by the
            // delivery's Guid.
            var ret = await DbSyncRepository.SetDelivery(del, token, tryCount, tranName);
            T cached;
            TimingCache.TryGetValue(del.Guid, out cached);
            var dbitemLatest = await DbRepository.GetAsync(del.Guid);
            if (cached != null && dbitemLatest != cached)
            {
                Mapper.Map(dbitemLatest, cached);
            }

            return ret;
        }


        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;

                // The sync reference is released before delegating to base.Dispose; the early
                // return above relies on IsDisposed, which this override does not set itself.
                DbSyncRepository = null;

                base.Dispose();
            }
            catch (Exception e)
            {

                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }



    }
}
