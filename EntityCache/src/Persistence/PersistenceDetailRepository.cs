/*
 * Stores items of type T in SQLite by turning each one into a row of type U with MapToDatabase,
 * and reads rows back into T with MapFromDatabase. Every write and delete waits on the shared
 * Locks.DbSemaphore and releases it in a finally block. The reads in GetAsync, KeepRangeAsync,
 * GetAllNotSentAsync and DbCount do not take the semaphore. Most methods catch exceptions, log
 * them through WebErrorLog and return them inside a ReturnedSaveFuncInfo instead of throwing.
 * SaveAsync, SetSaveResultAsync and SetDeliveryAsync also retry after a one-second pause. Every
 * async method throws ObjectDisposedException once Dispose has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Core;
using Nito.AsyncEx;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using PacketParser.Mapping;
using SQLite;

namespace EntityCache.Persistence
{
    /// <summary>
    /// T is the type callers work with and U is the stored row type. Both need a Guid, which is the
    /// key every query here matches on, and a parameterless constructor.
    /// </summary>
    internal abstract class PersistenceDetailRepository<T, U> : IDetailRepository<T>, IDisposable
        where T : class, IHasGuid, ISyncFromClient2Server<T>, new()
        where U : class, ISyncFromClient2Server<U>, IHasGuid, new()
    {
        /// <summary>
        /// Set once by the constructor and set to null by Dispose.
        /// </summary>
        protected SQLiteAsyncConnection AsyncConnection { get; private set; }

        public abstract IItemMapper<U, T> MapFromDatabase { get; set; }
        public int DbCount
        {
            get
            {
                // AsyncContext.Run blocks the calling thread until the count finishes. It does not
                // check disposal and does not take the semaphore.
                return AsyncContext.Run(() => AsyncConnection.Table<U>().CountAsync());
            }
        }

        public abstract IItemMapper<T, U> MapToDatabase { get; set; }

        public PersistenceDetailRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            AsyncConnection = asyncConnection;
            Context         = context;
        }

        /// <summary>
        /// These attributes keep the flag out of JSON and XML serialization and out of the SQLite
        /// column mapping.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Xml.Serialization.XmlIgnore]
        [Ignore]
        public virtual bool IsDisposed
        {
            get;
            protected set;
        }
        public WebContextHolder Context
        {
            get;
            private set;
        }

        /// <summary>
        /// Deletes every row whose Guid is in items, inside one savepoint, and reports a failure in
        /// the result instead of throwing it.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor(nameof(DeleteRangeAsync));

            try
            {
                // A null or empty list returns success at once, without waiting on the semaphore.
                if (items == null || items.Count() <= 0)
                    return new ReturnedSaveFuncInfo();

                await Locks.DbSemaphore.WaitAsync();

                try
                {
                    var guid = items.ToList()[0];

                    // sqlite-net rolls the savepoint back when the action throws, so a failed
                    // delete also undoes the earlier deletes in this batch.
                    await AsyncConnection.RunInSavepointAsync(tran =>
                    {
                        foreach (var it
                                in items)
                        {
                            // A Guid with no matching row deletes nothing and is not an error.
                            tran.Table<U>().Delete(p => p.Guid == it);
                        }
                    });
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }

                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        public async Task<T> GetAsync(Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor(nameof(GetAsync));
            // The marker becomes 1 just before mapping, so the log can tell a failed query (0)
            // from a failed mapping (1).
            int       line    = 0;

            try
            {
                // FirstOrDefaultAsync gives null when no row matches, and that null is what gets
                // passed to Map.
                var u = await AsyncConnection.Table<U>().Where(x => x.Guid == guid).FirstOrDefaultAsync();

                line = 1; return MapFromDatabase.Map(u);
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $@"line:{line}");
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            // Reached after any caught failure. Since T is a class, the result is null. A
            // ThreadAbortException is swallowed here without being logged.
            return default(T);
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid item, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor(nameof(RemoveAsync));

            try
            {
                await Locks.DbSemaphore.WaitAsync();
                // A single delete statement, so it needs no savepoint.
                try { await AsyncConnection.Table<U>().DeleteAsync(x => x.Guid == item); } finally { Locks.DbSemaphore.Release(); }

                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        public async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor(nameof(KeepRangeAsync));

            try
            {
                // All rows are read before the semaphore is taken. Every stored Guid that is
                // missing from items gets deleted. For example, with stored {A, B, C} and items
                // {B}, rows A and C are removed. If items is null, Contains throws while the
                // filter is enumerated, and that error is logged and returned.
                var allitems   = (await AsyncConnection.Table<U>().ToListAsync()).Select(x => x.Guid);
                var removeList = allitems.Where(p => !items.Contains(p));

                // removeList is lazy, so the filter runs here and again in the foreach below. When
                // nothing needs removing, the method returns without locking.
                if (removeList == null || removeList.Count() <= 0) return new ReturnedSaveFuncInfo();

                await Locks.DbSemaphore.WaitAsync();

                try
                {
                    await AsyncConnection.RunInSavepointAsync(tran =>
                    {
                        foreach (var it
                                in removeList)
                        {
                            tran.Table<U>().Delete(p => p.Guid == it);
                        }
                    });
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }

                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(T item, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor(nameof(SaveAsync));

            try
            {
                // The new Guid is written onto the caller's own item, so the caller can see the
                // key that was stored.
                if (item.Guid == Guid.Empty)
                    item.Guid = Guid.NewGuid();

                var temp = MapToDatabase.Map(item);

                await Locks.DbSemaphore.WaitAsync();
                try { await AsyncConnection.InsertOrReplaceAsync(temp); } finally { Locks.DbSemaphore.Release(); }

                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                // The count goes down by one on each retry, and only the final failure is logged.
                // With tryCount 2, calls run with 2, 1, 0 and -1, so there are four attempts in
                // total. A negative tryCount gives exactly one attempt. The semaphore is already
                // released when the retry waits.
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SaveAsync(item, --tryCount, tranName);
                }

                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        public virtual async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<T> items, short tryCount,
                                                                       string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Unlike SaveAsync, this method has no catch, so a mapping or database error reaches
            // the caller. The finally block still releases the semaphore. Empty Guids are not
            // replaced here.
            var temps = MapToDatabase.MapList(items.ToList());

            await Locks.DbSemaphore.WaitAsync();
            try
            {
                await AsyncConnection.RunInSavepointAsync(tran =>
                {
                    // All inserts share one savepoint, so the batch is committed or rolled back as
                    // a whole.
                    foreach (var u
                            in temps) { tran.InsertOrReplace(u); }
                });
            }
            finally { Locks.DbSemaphore.Release(); }

            return new ReturnedSaveFuncInfo();
        }


        public virtual async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item,
                                                                           CancellationToken token, short tryCount,
                                                                           string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor  = new PerfMonitor(nameof(SetSaveResultAsync));
            var       returned = new ReturnedSaveFuncInfo();

            try
            {
                // The token is checked before and again after the semaphore wait, because the wait
                // itself ignores the token. An early return inside the inner try still releases
                // the lock.
                if (token.IsCancellationRequested)
                {
                    return returned.AddErrorTokenIsCancelled();
                }

                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    if (token.IsCancellationRequested)
                    {
                        return returned.AddErrorTokenIsCancelled();
                    }


                    // With no matching row, the empty result is returned, just as SetDeliveryAsync
                    // does in the same case.
                    var u = await AsyncConnection.Table<U>().Where(x => x.Guid == item.Guid).FirstOrDefaultAsync();
                    // With no matching row the empty result is returned, as SetDeliveryAsync does
                    // in the same case.
                    if (u == null) return returned;


                    u.HostRefrenced    = item.HostRefrenced;
                    // A true SaveResultStatus maps to Saved and a false one maps to SaveError.
                    u.ServerStatus     = item.SaveResultStatus ? (ServerStatusForClient)ServerStatus.Saved : (ServerStatusForClient)ServerStatus.SaveError;
                    u.DeliveryMessage  = item.Message;
                    u.DeliveryShortMessage = item.Shortmessage;

                    // The whole row is written back, so fields not set here keep the values read
                    // above.
                    await AsyncConnection.InsertOrReplaceAsync(u);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (OperationCanceledException ex)
            {
                // Cancellation is recorded in the result with no log entry and no retry. This
                // catch comes before the general one so that cancellation is not retried.
                returned.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                // Retries count down exactly as in SaveAsync. Each retry checks the token again.
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SetSaveResultAsync(item, token, --tryCount, tranName);
                }


                WebErrorLog.ErrorLogInstance.StartLog(ex);
                returned.AddReturnedValue(ex);
            }

            return returned;
        }
        public virtual async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token,
                                                                         short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor  = new PerfMonitor(nameof(SetDeliveryAsync));
            var       returned = new ReturnedSaveFuncInfo();

            try
            {
                if (token.IsCancellationRequested)
                {
                    return returned.AddErrorTokenIsCancelled();
                }

                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    if (token.IsCancellationRequested)
                    {
                        return returned.AddErrorTokenIsCancelled();
                    }

                    var u = await AsyncConnection.Table<U>().Where(x => x.Guid == del.Guid).FirstOrDefaultAsync();
                    // A missing row returns the empty result as success.
                    if (u == null) return returned;

                    // A true DeliveryStatus maps to Delivered and a false one maps to
                    // DeliveryError.
                    u.ServerStatus     = del.DeliveryStatus
                                             ? (ServerStatusForClient)ServerStatus.Delivered
                                             : (ServerStatusForClient)ServerStatus.DeliveryError;
                    // The delivery date is stamped with local time, not UTC.
                    u.DeliveryDate     = DateTime.Now;
                    u.DeliveryId       = del.DeliveryId;
                    u.DeliveryMessage  = del.Message;
                    u.DeliveryShortMessage = del.ShortMessage;

                    await AsyncConnection.InsertOrReplaceAsync(u);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (OperationCanceledException ex)
            {
                returned.AddReturnedValue(ex);
            }
            catch (Exception ex)
            {
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SetDeliveryAsync(del, token, --tryCount, tranName);
                }

                WebErrorLog.ErrorLogInstance.StartLog(ex);
                returned.AddReturnedValue(ex);
            }

            return returned;
        }

        public async Task<List<T>> GetAllNotSentAsync()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor(nameof(GetAllNotSentAsync));

            try
            {
                // Rows whose ServerStatus integer is 1, 2 or 5 are left out. Every other value is
                // returned.
                var notsent = await AsyncConnection.Table<U>()
                                              .Where(x => (int)x.ServerStatus != 2 &&
                                                          (int)x.ServerStatus != 5 &&
                                                          (int)x.ServerStatus != 1).ToListAsync();
                // When there are no rows, the method returns null rather than an empty list, and a
                // failure also returns null, so callers must check for null.
                if (notsent == null || notsent.Count <= 0)
                    return null;


                return MapFromDatabase.MapList(notsent.ToList());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// The flag makes a second call do nothing, and later repository calls throw
        /// ObjectDisposedException.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                IsDisposed = true;

                // The connection is copied into a local first because the property is set to null
                // right after. The close is started on the thread pool and not awaited, so Dispose
                // returns before the connection has closed.
                var connection = AsyncConnection;
                Task.Run(() => connection?.CloseAsync());

                AsyncConnection = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
