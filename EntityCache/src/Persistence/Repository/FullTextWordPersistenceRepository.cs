/*
 * Keeps the words of a full-text index in a SQLite table, each with an id. Saving maps the words
 * and writes them all inside one savepoint while holding the shared database semaphore. On failure
 * it waits a second and tries again until the count runs out. Lookups return a word's id or the
 * highest stored id, and give 0 when nothing is found or the query fails. One nested mapper
 * handles both directions and is cleared on disposal.
 */
using EntityCache.Business.Indexes;
using EntityCache.Core.Repository;
using PacketParser.Mapping;
using PacketParser.Entities;
using System.Linq;
using SQLite;
using System.Threading.Tasks;
using System.Collections.Generic;
using PacketParser.BusinessLayer;
using System.Diagnostics;
using System;

namespace EntityCache.Persistence.Repository
{
    public class FullTextWordPersistenceRepository : PersistenceNoGuidRepository<FullTextWordBusiness, Entities.FullTextWords>, IFullTextWordRepository
    {
        private mapper Mapper { get; set; } = new mapper();
        public FullTextWordPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context) { }

        /// <summary>
        /// A null or empty list, or one whose mapped items are all null, returns the fresh result
        /// without touching the database.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<FullTextWordBusiness> lst, int tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            using (new PerfMonitor("SaveRangeAsync"))
            {
                var ret = new ReturnedSaveFuncInfo();
                var sw = new Stopwatch();
                sw.Start();
                try
                {
                    if (lst == null || !lst.Any()) return ret;

                    IEnumerable<Entities.FullTextWords> mappedList = Mapper.MapList(lst);
                    // Null items are dropped. The filter is lazy, so it is evaluated again by Any
                    // and again inside the savepoint.
                    mappedList = mappedList?.Where(p => p != null);
                    if (mappedList == null || !mappedList.Any()) return ret;
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        try
                        {
                            // All inserts run inside one savepoint. An error on a single row is
                            // logged and skipped inside the loop, so the other rows are still
                            // written. A failure of the savepoint itself is logged and rethrown.
                            await AsyncConnection
                                .RunInSavepointAsync((tran) =>
                                {
                                    foreach (var model in mappedList)
                                    {
                                        if (model != null)
                                        {
                                            // InsertOrReplace overwrites a row with the same key
                                            // instead of failing, so a retry can rewrite words
                                            // that are already stored.
                                            try { tran.InsertOrReplace(model); }
                                            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, $"for item:{model}"); }
                                        }
                                    }
                                });
                        }
                        catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); throw; }
                    }
                    finally
                    {
                        // The semaphore is released here, before the outer catch runs, so the
                        // one-second retry wait does not hold the lock.
                        Locks.DbSemaphore.Release();
                    }
                }
                catch (Exception ex)
                {
                    // Errors, including a failed transaction, reach here; they retry after one second
                    // until tryCount runs out, then go into the returned result.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // A retry resends the whole list, not just the rows that failed. With
                        // tryCount 10, as SaveAsync passes, up to eleven attempts happen.
                        return await SaveRangeAsync(lst, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    ret.AddReturnedValue(ex);
                }
                sw.Stop();
                return ret;
            }
        }



        /// <summary>
        /// Returns the Id of the first row whose Word equals the given word. A missing word gives
        /// null, which becomes 0 through the null-conditional operator and the coalescing operator.
        /// </summary>
        public async Task<int> GetIdAsync(string word)
        {
            // The line marker records how far the method got, and it is written into the log on
            // error. The disposal check is inside the try, so a disposed object is logged and
            // returns 0 instead of throwing.
            int line = 0;
            try
            {
                line = 1;
                if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
                line = 5;
                return (await AsyncConnection.Table<Entities.FullTextWords>()
                    .Where(w => w.Word == word).FirstOrDefaultAsync())?.Id ?? 0;
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//IsDisposed:{IsDisposed}"); }
            return 0;
        }

        #region IDisposable Support
        public bool IsDisposed { get; private set; } 

        /// <summary>
        /// Goes through Dispose(bool), which sets the flag first so repeated calls do nothing.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
        }

        public void Dispose(bool disposing)
        {
            try
            {
                if (IsDisposed) return;
                IsDisposed = true;

                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
        }

        #endregion
        /// <summary>
        /// Runs a raw Max(Id) query without a disposal check. Any error is logged with the disposal
        /// flag, and the result stays 0.
        /// </summary>
        public async Task<int> GetMaxIdAsync()
        {
            int ret = 0;
            try
            {
                ret = await AsyncConnection
                    .ExecuteScalarAsync<int>("Select Max(Id) from FullTextWords");
            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, $"sqlite/IsDisposed:{IsDisposed}"); }
            return ret;
        }

        public override IItemMapper<Entities.FullTextWords, FullTextWordBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<FullTextWordBusiness, Entities.FullTextWords> MapToDatabase => Mapper;
        #region mapper
        /// <summary>
        /// Copies only Id and Word in each direction. A null source gives null, and a missing
        /// destination is created.
        /// </summary>
        private class mapper : IItemMapper<FullTextWordBusiness, EntityCache.Entities.FullTextWords>, IItemMapper<EntityCache.Entities.FullTextWords, FullTextWordBusiness>
        {
            public EntityCache.Entities.FullTextWords Map(FullTextWordBusiness source, EntityCache.Entities.FullTextWords destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new EntityCache.Entities.FullTextWords();
                    destination.Id = source.Id;
                    destination.Word = source.Word;
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
                return destination;
            }
            public FullTextWordBusiness Map(EntityCache.Entities.FullTextWords source, FullTextWordBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new FullTextWordBusiness();
                    destination.Id = source.Id;
                    destination.Word = source.Word;
                }
                catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex, ""); }
                return destination;
            }

            public List<EntityCache.Entities.FullTextWords> MapList(IEnumerable<FullTextWordBusiness> source, List<EntityCache.Entities.FullTextWords> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<FullTextWordBusiness> MapList(IEnumerable<EntityCache.Entities.FullTextWords> source, List<FullTextWordBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        #endregion

        public async System.Threading.Tasks.Task FlushAsync()
        {
            // Words are written as they are saved, so nothing waits here.
            await Task.CompletedTask;
        }

        /// <summary>
        /// Wraps one word and its id in a one-item list and saves it through SaveRangeAsync with
        /// ten retries.
        /// </summary>
        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveAsync(string word, int id)
        {
            return await SaveRangeAsync(new List<FullTextWordBusiness> { new FullTextWordBusiness { Word = word, Id = id } }, 10, "");
        }
    }
}
