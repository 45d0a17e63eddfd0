/*
 * Buffers index rows, each pairing a WordId with an EntityGuid, and writes them to one SQLite
 * table in batches. SaveListAsync creates the CollectionWatcher on its first call, subscribes
 * _collectionWatcher_DataReady, and adds each non-null entry to it. When the buffer raises
 * DataReady, the handler first flushes the full-text word store. It then takes the database
 * semaphore, deletes all existing rows for the batch's entities and inserts the batch. A failed
 * write puts the entries back into the buffer. Dispose writes what is still buffered before the
 * connection is closed and the buffer is disposed.
 */
using EntityCache.Business;
using SQLite;
using PacketParser;
using PacketParser.Entities.Interfaces;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System.Linq;
using PacketParser.Mapping;

namespace EntityCache.Persistence.Repository.Indexes
{
    public abstract partial class IxPersistenceRepository<T> where T : class, IIndexEntity, new()
    {

        #region private one-by-one

        /// <summary>
        /// Queues entries in the buffer instead of writing them. The database write happens later,
        /// when DataReady fires or FlushAsync is called. This method throws ObjectDisposedException
        /// once the repository is disposed. Any other exception is logged and added to the returned
        /// info instead of being thrown, so a caller has to inspect the result.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveListAsync(List<IndexEntityBusiness> lst, short tryCount, string tranName, CancellationToken token)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor(nameof(SaveListAsync)))
            {
                // Records the last step reached, so the log message names where the failure
                // happened; for example, Line:7 means the Add call threw.
                int line = 0;
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();

                try
                {
                    line = 1;
                    // Created lazily, so BufferCount returns 0 and FlushAsync does nothing until
                    // the first save.
                    if (_collectionWatcher == null)
                    {
                        line = 2;
                        _collectionWatcher = new CollectionWatcher<string, IndexEntityBusiness>(60000, 32000, MapperT_to_T);
                        line = 3;
                        _collectionWatcher.DataReady += _collectionWatcher_DataReady;
                        line = 4;
                    }

                    line = 5; 
                    foreach (var d in lst)
                    {
                        line = 6;
                        if (d != null)
                        {
                            line = 7; 
                            // The key joins WordId and EntityGuid with a slash; word 42 with guid
                            // g becomes "42/g".
                            await _collectionWatcher.Add($"{d.WordId}/{d.EntityGuid}", d);
                            line = 8;
                        }
                        line = 9;
                    }
                    line = 10;

                   
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//_collectionWatcher is null:{_collectionWatcher == null}//isDisposed:{this.IsDisposed}");
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }
        }
        #endregion

        #region IDbRepository Members


        public int BufferCount()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            // Returns 0 before the buffer exists and after Dispose(bool) has set it to null.
            return _collectionWatcher?.Count() ?? 0;

        }

        /// <summary>
        /// Makes the buffer hand over its pending entries. It does nothing if no save has created
        /// the buffer yet.
        /// </summary>
        public async Task FlushAsync()
        {
            if (_collectionWatcher != null)
            {
                await _collectionWatcher.FlushAsync();
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Writes one batch handed over by the buffer. It throws when the repository is disposed,
        /// which is why Dispose sets IsDisposed only after its last write. A null, empty or
        /// all-null batch returns without touching the database.
        /// </summary>
        async Task _collectionWatcher_DataReady(object Sender, List<IndexEntityBusiness> e)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor(nameof(_collectionWatcher_DataReady)))
            {
                Stopwatch sw = new Stopwatch();
                try
                {

                    if(e == null || !e.Any())
                    {
                        return;
                    }
                    // Nulls are removed after the first check, so a batch made only of nulls is
                    // stopped by the second check.
                    e = e.Where(item=> item != null)?.ToList();

                    if (e == null || !e.Any())
                    {
                        return;
                    }

                    // The full-text word store is flushed first, which runs before this batch is
                    // written.
                    // While the cache is disposed StaticCache is already cleared; the word store
                    // then writes its own pending words when it is disposed.
                    await (EntityCache.ClsCache.StaticCache?.CacheRepository?.IFullTextWordRepository?.FlushAsync() ?? Task.CompletedTask);

                    // The distinct entity guids drive the delete step; the query is enumerated
                    // inside the callback.
                    var entities = e.Select(p => p.EntityGuid).Distinct();
                   
                    sw.Start();
                    try
                    {
                        // The semaphore reached through Locks is held for the whole write and
                        // released in finally.
                        await Locks.DbSemaphore.WaitAsync();


                        await AsyncConnection.RunInSavepointAsync((tran) =>
                        {

                            /*Delete*/
                            var lstStmt = new List<string>();
                            foreach (var x in entities)
                            {
                                lstStmt.Add($"'{x}'");

                                /*
                                 * distint with explicit quota + commas and dynamic space between them lead to one very 
                                 * very large string, so 100 limit helps to restrict us from long/long threating account/disk
                                 * 
                                 * */
                                if (lstStmt.Count > 100)
                                {
                                    // Deletes are sent in chunks: the list is flushed as soon as
                                    // it holds 101 quoted guids. For example, 250 guids give
                                    // deletes of 101 and 101.
                                    tran.Execute($"Delete from {TableName} where EntityGuid in ({string.Join(",", lstStmt)}) ");
                                    lstStmt = new List<string>();
                                }
                                                          

                            }
                            /*don't forget to flush*/
                            if (lstStmt.Count > 0)
                            {
                                // Sends the remainder; in the 250 example, the last 48 guids.
                                tran.Execute($"Delete from {TableName} where EntityGuid in ({string.Join(",", lstStmt)}) ");
                                lstStmt = new List<string>();
                            }

                            /*Insert*/
                            foreach (var x in e)
                            {
                                // Inserts run after all deletes, so the rows in this batch replace
                                // every earlier row for their entities, one row per entry.
                                tran.Execute($"Insert into {TableName} Values ({x.WordId},'{x.EntityGuid}' )");
                            }
                        });



                    }
                    catch (Exception ex1)
                    {

                        // After a failed write, the entries are re-queued on a background task
                        // that is not awaited, so the handler returns right after logging.
                        WebErrorLog.ErrorLogInstance.StartLog(ex1);


                        _ = Task.Run(() =>
                        {
                            try
                            {

                                if (e != null)
                                {
                                    /*retry mechanism*/
                                    foreach (var x in e)
                                    {
                                        // Re-added under the same WordId/EntityGuid key format
                                        // SaveListAsync uses.
                                        _collectionWatcher.Add($"{x.WordId}/{x.EntityGuid}", x);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                                WebErrorLog.ErrorLogInstance.StartLog(ex);
                            }
                        });





                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                        sw.Stop();


                    }
                }
                catch (Exception ex)
                {
                    // Catches failures outside the inner write, such as the word-store flush. It
                    // re-queues the batch with await, then pauses one second before returning.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    if (e != null)
                    {
                        /*retry mechanism*/
                        foreach (var x in e)
                        {
                            await _collectionWatcher.Add($"{x.WordId}/{x.EntityGuid}", x);
                        }
                    }
                    await Task.Delay(1000);
                }
            }
        }

        /// <summary>
        /// A repeated call returns at once. Exceptions are logged, never thrown. IsDisposed is set
        /// only after the pending batch is written, because the normal handler refuses to run once
        /// the flag is true.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // Pending entries are written while the connection is still open. The buffer
                // raises DataReady on another task without waiting for it, so the batch is taken
                // here and written before going on.
                var watcher = _collectionWatcher;
                if (watcher != null)
                {
                    var pending = new TaskCompletionSource<List<IndexEntityBusiness>>();
                    // The write handler is swapped for one that only captures the list, so the
                    // flush below cannot start a write on another task.
                    watcher.DataReady -= _collectionWatcher_DataReady;
                    watcher.DataReady += (s, lst) => { pending.TrySetResult(lst); return Task.CompletedTask; };
                    // With an empty buffer no flush is started and the captured-list handler is
                    // never used.
                    if (watcher.Count() > 0)
                    {
                        try
                        {
                            // Task.Run with GetResult blocks the caller until the captured batch
                            // has gone through the normal handler.
                            Task.Run(async () =>
                            {
                                await watcher.FlushAsync();
                                await _collectionWatcher_DataReady(this, await pending.Task);
                            }).GetAwaiter().GetResult();
                        }
                        catch (Exception ex1)
                        {
                            WebErrorLog.ErrorLogInstance.StartLog(ex1);
                        }
                    }
                }

                IsDisposed = true;

                // Runs only after IsDisposed is true, so any DataReady raised later is rejected by
                // the handler.
                Dispose(true);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Starts closing the connection on a background task without waiting for it, then disposes
        /// and clears the buffer on the calling thread. Exceptions thrown here are logged.
        /// </summary>
        public virtual void Dispose(bool isDisposing)
        {
            try
            {
                Task.Run(() =>
                {
                    AsyncConnection.CloseAsync();
                    AsyncConnection = null;
                });

                {

                    _collectionWatcher?.Dispose();
                    _collectionWatcher = null;
                    

                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        public virtual bool IsDisposed
        {
            get;
            protected set;
        }

        /// <summary>
        /// Set once by the constructor.
        /// </summary>
        public WebContextHolder Context { get; private set; }
    }
}
