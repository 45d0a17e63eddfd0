/*
 * Maps words to integer ids for a full-text index and buffers new words before writing them to the
 * database. GetIdAsync normalizes the word, then, under a single-entry semaphore, looks it up in
 * an in-memory dictionary and then in the database. If neither has it, the method issues the next
 * id above a locally held maximum and queues the word through SaveAsync. Queued words collect in a
 * CollectionWatcher created on first use; when it raises DataReady, the handler writes the batch
 * with SaveRangeAsync and queues the items again if that save reports an error. Dispose drains the
 * watcher synchronously into the database before releasing the watcher and the repository.
 */
using EntityCache.Core.Repository;
using PacketParser.Entities;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using PacketParser;
using System.Collections.Generic;
using EntityCache.Business.Indexes;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using EntityCache.Mapping.BusinessMappers.Indexes;
using static EntityCache.ClsCache;

namespace EntityCache.Cache.Repository.Indexes
{

    public class FullTextWordCacheRepository : CacheRepositoryNoGuiId<FullTextWordBusiness, Int32>, IFullTextWordRepository
    {

        #region Properties
        /// <summary>
        /// Created lazily by SaveAsync and null until the first new word is queued, which is why
        /// FlushAsync and Dispose test it for null.
        /// </summary>
        private CollectionWatcher<Int32, FullTextWordBusiness> _collectionWatcher;
        /// <summary>
        /// Allows one GetIdAsync at a time, so reading and incrementing max and filling dic_word2Id
        /// cannot interleave between callers.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1,1);
        /// <summary>
        /// Word-to-id map filled from database hits and from newly issued ids; nothing in this
        /// class removes entries.
        /// </summary>
        private readonly ConcurrentDictionary<String, Int32> dic_word2Id = new ConcurrentDictionary<String, Int32>();
        protected IFullTextWordRepository DbRepository { get; set; }
        /// <summary>
        /// Highest id known so far. A value of 0 means it has not been loaded, so GetIdAsync asks
        /// the database again until a non-zero maximum comes back.
        /// </summary>
        private Int32 max;
        public Boolean IsDisposed { get; private set; }
        #endregion

        #region ctor

        /// <summary>
        /// A null dbRepository raises ArgumentNullException inside the try, and the catch only logs
        /// it, so construction completes with DbRepository and both caches left unassigned.
        /// </summary>
        public FullTextWordCacheRepository(IFullTextWordRepository dbRepository, Int32 cachingTime) : base(dbRepository, cachingTime)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    this.DbRepository = dbRepository ?? throw new ArgumentNullException("dbRepository");
                    this.TimingCache = new TimingCache<int, FullTextWordBusiness>(this.Mapper, cachingTime);
                    // A second cache keyed by the word text, sharing the mapper and caching time
                    // with the id-keyed one.
                    this.WordsTimingCache = new TimingCache<String, FullTextWordBusiness>(this.Mapper, cachingTime);
                    this.CachingTime = cachingTime;
                    this.DbRepository = dbRepository;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        #endregion

        #region Cache
        public override PacketParser.Mapping.IItemMapper<FullTextWordBusiness, FullTextWordBusiness> Mapper { get { return FullTextWordMapper.Instance; } }
        protected override TimingCache<int, FullTextWordBusiness> TimingCache { get; set; }
        protected TimingCache<String, FullTextWordBusiness> WordsTimingCache { get; set; }

        #endregion

        #region Get/GetAll/Add/Remove/RemoveRange/Exist

        /// <summary>
        /// Returns a completed task when no watcher exists yet, that is, when no word has been
        /// queued.
        /// </summary>
        public Task FlushAsync()
        {
            return _collectionWatcher?.FlushAsync() ?? Task.CompletedTask;
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(String word, Int32 id)
        {
            var ret = new ReturnedSaveFuncInfo();
            // Records the last step reached so the error log shows where SaveAsync failed.
            Int32 line = 0;
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    if (this._collectionWatcher == null)
                    {
                        line = 2;
                        // Created once and wired to the DataReady handler; later calls only add to
                        // it.
                        this._collectionWatcher = new CollectionWatcher<Int32, FullTextWordBusiness>(60000, (Int16)32000, Mapper);
                        line = 3;
                        this._collectionWatcher.DataReady += _collectionWatcher_DataReady;
                        line = 4;
                    }
                    line = 5;
                    // Failures here are logged and returned in ret, not thrown, so GetIdAsync
                    // still hands back the id it has already cached.
                    await this._collectionWatcher.Add(id, new FullTextWordBusiness() { Word = word, Id = id });
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
                    ret.AddReturnedValue(ex);
                }
            }

            return ret;
        }
        public Task<Int32> GetMaxIdAsync()
        {
            return this.DbRepository.GetMaxIdAsync();
        }
        #region SaveRange/RemoveRange
        public async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<FullTextWordBusiness> lst, Int16 tryCount = 10, string tranName = "")
        {
            // An empty tranName means this method owns the transaction: it opens one under a new
            // Guid name and commits or rolls it back in finally. A non-empty name is treated as
            // the caller's transaction and is left open.
            var autoTran = string.IsNullOrEmpty(tranName);
            if (autoTran) tranName = Guid.NewGuid().ToString();
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (autoTran) await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);

                ret.AddReturnedValue(await this.DbRepository.SaveRangeAsync(lst, tryCount, tranName));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            finally
            {
                // Whether to commit or roll back is chosen from ret.HasError, which covers both
                // errors returned by the database save and caught exceptions; the outcome is
                // merged into ret.
                if (autoTran && StaticCache?.DatabaseManager != null)
                    if (ret.HasError)
                        ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    else ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
            }
            return ret;
        }
        #endregion
        #endregion

        #region DataReadyHandler
        /// <summary>
        /// Runs when the watcher hands over a batch. After a failed save, every non-null item is
        /// added back to the watcher so it can be written in a later batch; exceptions are logged
        /// and not rethrown.
        /// </summary>
        private async Task _collectionWatcher_DataReady(Object sender, IEnumerable<FullTextWordBusiness> lst)
        {
            // This check sits outside the try, so after disposal the exception goes back to
            // whatever raised DataReady instead of to the log.
            if (this.IsDisposed) throw new ObjectDisposedException(this.GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    if (lst != null)
                    {
                        var ret = await this.SaveRangeAsync(lst);
                        if (ret.HasError)
                        {
                            foreach (var item in lst)
                            {
                                if (item != null)
                                {
                                    await this._collectionWatcher.Add(item.Id, item);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        #endregion

        #region IsExist
        public async Task<Int32> GetIdAsync(String word)
        {
            Int32 line = 0;
            // FixString runs first, then RemoveCharactersForLinkSearch with the given character
            // list. A null word becomes an empty string, so it is still looked up and can receive
            // an id.
            word = (word == null ? null : PacketParser.Text.FixString(word))?.RemoveCharactersForLinkSearch("(1234567890abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ/-+()×@#_[].$&ابپتثجچحخدذرزژسشصضطظعغفقکگلمنوهئیءآاًهٔة )ـ") ?? "";
            await _semaphore.WaitAsync();
            try
            {
                line = 1;
                if (this.IsDisposed) throw new ObjectDisposedException(this.GetType().Name);
                line = 5;
                // Loaded from the database only while max is 0; after that, new ids come from
                // incrementing it in memory.
                if (max == 0) max = await GetMaxIdAsync();
                line = 10;
                if (dic_word2Id.TryGetValue(word, out Int32 id) == true)
                {
                    return id;
                }
                else
                {
                    var DbId = await this.DbRepository.GetIdAsync(word);
                    // An id of 0 or less from the database means the word is not stored yet.
                    if (DbId > 0)
                    {
                        line = 15;
                        dic_word2Id.TryAdd(word, DbId);
                        return DbId;
                    }
                    else
                    {
                        line = 20;
                        // Example: with max at 41, this word gets 42 and the next unknown word
                        // gets 43. The id is cached before the save, so a repeat call returns 42
                        // while the write is still pending in the watcher.
                        Int32 CachedWordId = ++max;
                        this.dic_word2Id.TryAdd(word, CachedWordId);
                        await this.SaveAsync(word, CachedWordId);
                        return CachedWordId;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including use after Dispose, is logged and returns 0 in place of an
                // id.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//IsDisposed:{this.IsDisposed}");

                return 0;
            }
            finally
            {
                // Released in finally, so every return or exception in the try gives the semaphore
                // back.
                _semaphore.Release();
            }
        }
        #endregion

        #region IDisposable

        #region Dispose
        public void Dispose()
        {
            Dispose(true);
        }

        public virtual void Dispose(bool isDisposing)
        {
            try
            {
                if (IsDisposed)
                {
                    return;//'this' is Disposed
                }
                // Pending words are written first, while the repository is still open. The watcher
                // raises DataReady on another task without waiting for it, so the batch is taken
                // here and saved before going on.
                var watcher = this._collectionWatcher;
                if (watcher != null)
                {
                    var pending = new TaskCompletionSource<IEnumerable<FullTextWordBusiness>>();
                    watcher.DataReady -= _collectionWatcher_DataReady;
                    watcher.DataReady += (s, lst) => { pending.TrySetResult(lst); return Task.CompletedTask; };
                    // pending.Task completes only when DataReady fires, so the flush and wait run
                    // only when the watcher reports items.
                    if (watcher.Count() > 0)
                    {
                        try
                        {
                            Task.Run(async () =>
                            {
                                await watcher.FlushAsync();
                                // The batch goes straight to DbRepository, bypassing
                                // SaveRangeAsync and its own transaction handling.
                                await this.DbRepository.SaveRangeAsync(await pending.Task, 10, "");
                            }).GetAwaiter().GetResult();
                        }
                        catch (Exception ex)
                        {
                            // A failed drain is logged and disposal continues.
                            WebErrorLog.ErrorLogInstance.StartLog(ex);
                        }
                    }
                }
                // From here on, GetIdAsync and the DataReady handler throw
                // ObjectDisposedException.
                this.IsDisposed = true;

                // The watcher is disposed before the repository it saves through.
                _collectionWatcher?.Dispose();
                this._collectionWatcher = null;

                this.DbRepository?.Dispose();
                this.DbRepository = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        #endregion


    }
}
