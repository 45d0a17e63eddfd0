/*
 * Persists domain objects of type T as SQLite rows of type U, converting between the two through
 * the MapToDatabase and MapFromDatabase mappers that a subclass supplies. Reads query the shared
 * SQLiteAsyncConnection directly, while every write first waits on the static Locks.DbSemaphore
 * and releases it in a finally block, so writes from all repositories sharing that semaphore run
 * one at a time. Failures are mostly caught, logged through WebErrorLog and reported as a null
 * result or a ReturnedSaveFuncInfo carrying the exception. Once Dispose runs, every public data
 * method except DbCount throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using Nito.AsyncEx;
using SQLite;

namespace EntityCache.Persistence
{
    /// <summary>
    /// T is the in-memory type callers work with and U is the table row type; both must expose a
    /// Guid, which serves as the row key in every query and delete.
    /// </summary>
    public abstract class PersistenceRepository<T, U> : Core.IRepository<T>, Core.INoGuidRepository<T>, IDisposable
        where T : class, IHasGuid, new()
        where U : class, IHasGuid, new()
    {
        #region Поля

        /// <summary>
        /// Converts a loaded row (or a list of rows) back into T; used by GetAsync and GetAllAsync.
        /// </summary>
        public abstract IItemMapper<U, T> MapFromDatabase { get; }

        /// <summary>
        /// Converts T into the row type before any insert or replace.
        /// </summary>
        public abstract IItemMapper<T, U> MapToDatabase { get; }

        protected SQLiteAsyncConnection AsyncConnection { get; private set; }

        /// <summary>
        /// Blocks the caller until the count query finishes, by running it inside AsyncContext.Run
        /// rather than awaiting it.
        /// </summary>
        public int DbCount => AsyncContext.Run(async () => await AsyncConnection.Table<U>().CountAsync());

        #endregion Поля

        #region Конструктор

        public PersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
        {
            // The repository takes over closing this connection in Dispose, so callers should not
            // close it themselves while the repository is in use.
            AsyncConnection = asyncConnection;

            Context = context;
        }

        #endregion Конструктор

        #region Паблик методы

        public bool IsDisposed { get; private set; }

        public WebContextHolder Context { get; private set; }

        public virtual async Task<T> GetAsync(Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            // Declared with using, so the monitor is disposed on every exit path, including the
            // catch branches.
            using var monitor = new PerfMonitor(nameof(GetAsync));

            try
            {
                // Yields null when no row has this Guid; that null is then handed to the mapper.
                var res = await AsyncConnection.Table<U>()
                                               .Where(x => x.Guid == guid)
                                               .FirstOrDefaultAsync();


                return MapFromDatabase.Map(res);
            }
            catch (ThreadAbortException)
            {
                // A ThreadAbortException is swallowed without logging, and the caller gets null
                // just as for a missing row.
                return default;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e,"",nameof(GetAsync));

                return default;
            }
        }

        public virtual async Task<List<T>> GetAllAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            using var monitor = new PerfMonitor(nameof(GetAllAsync),
                $"{nameof(PersistenceRepository<T,U>)}.{nameof(GetAllAsync)}_{typeof(T)}");
            try
            {
                var list = await AsyncConnection.Table<U>()
                                                .ToListAsync();

                // An empty table gives an empty list; only an exception yields null.
                return MapFromDatabase.MapList(list);
            }
            catch (ThreadAbortException)
            {
                return default;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "", nameof(GetAllAsync));

                return default;
            }
        }

        public virtual async Task<ReturnedSaveFuncInfo> SaveAsync(T item, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            using var monitor = new PerfMonitor(nameof(SaveAsync));

            var ret = new ReturnedSaveFuncInfo();

            try
            {
                // The new Guid is written onto the caller's object before mapping, so retries
                // below reuse the same key and the caller can read the assigned key afterwards.
                if (item.Guid == Guid.Empty)
                {
                    item.Guid = Guid.NewGuid();
                }

                var temp = MapToDatabase.Map(item);

                await Locks.DbSemaphore.WaitAsync();

                try
                {
                    await AsyncConnection.InsertOrReplaceAsync(temp);
                }
                finally
                {
                    // Released before the catch block runs, so the recursive retry below can
                    // acquire the semaphore again instead of waiting on itself.
                    Locks.DbSemaphore.Release();
                }

                return ret;
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                // Retries while tryCount is not negative, with one second between attempts.
                // Example: tryCount 2 tries with 2, 1, 0 and -1, giving four attempts in total
                // before the error is logged and returned.
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SaveAsync(item, --tryCount, tranName);
                }
                
                WebErrorLog.ErrorLogInstance.StartLog(e, "", nameof(SaveAsync));

                ret.AddReturnedValue(e);

                return ret;
            }
        }

        public virtual async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<T> items, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            // Mapping happens before the semaphore is taken, so a mapping failure throws to the
            // caller without holding the lock; this method has no catch and lets exceptions
            // propagate.
            var temps = MapToDatabase.MapList(items.ToList());

            await Locks.DbSemaphore.WaitAsync();

            try
            {
                // All rows go through one savepoint, so if any insert throws the whole batch is
                // rolled back rather than partly written.
                await AsyncConnection.RunInSavepointAsync(tran =>
                {
                    foreach (var temp in temps)
                    {
                        tran.InsertOrReplace(temp);
                    }
                });
            }
            finally
            {
                Locks.DbSemaphore.Release();
            }

            return new ReturnedSaveFuncInfo();
        }

        public virtual async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            using var monitor = new PerfMonitor(nameof(RemoveAllAsync));
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    // Deletes every row in U's table, not only rows this instance wrote.
                    await AsyncConnection.DeleteAllAsync<U>();
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }

                return new ReturnedSaveFuncInfo();
            }
            catch (ThreadAbortException e)
            {
                return new ReturnedSaveFuncInfo(e, "", nameof(RemoveAllAsync));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "", nameof(RemoveAllAsync));

                return new ReturnedSaveFuncInfo(e, "", nameof(RemoveAllAsync));
            }
        }

        /// <summary>
        /// Keeps only the keys contained in the given items
        /// </summary>
        public virtual async Task<ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            using var monitor = new PerfMonitor(nameof(KeepRangeAsync));

            var ret = new ReturnedSaveFuncInfo();

            // Progress marker written into the error log as "Line:n", telling which step was
            // reached when an exception occurred.
            var line = 0;

            try
            {
                IEnumerable<Guid> removeList;
                {
                    line = 1;
                    // Loads every row of the table only to read its Guid; this read is done
                    // without the semaphore.
                    var keys = (await AsyncConnection.Table<U>()
                                                     .ToListAsync())
                        .Select(x => x.Guid);

                    line = 2;

                    // Lazy query: it is evaluated once by Count() and again by the foreach inside
                    // the savepoint, and each key does a linear Contains over items. Example:
                    // stored A, B, C with items {A} gives B and C to delete; an empty items
                    // deletes every row.
                    removeList = keys.Where(p => !items.Contains(p));

                    line = 3;

                    if (removeList?.Count() > 0)
                    {
                        line = 4;
                        await Locks.DbSemaphore.WaitAsync();
                        line = 5;
                        try
                        {
                            line = 6;
                            // Deletes run in one savepoint, so either all unwanted keys are
                            // removed or none are.
                            await AsyncConnection.RunInSavepointAsync(tran =>
                            {
                                foreach (var guid in removeList)
                                {
                                    tran.Table<U>()
                                        .Delete(p => p.Guid == guid);
                                }
                            });

                            line = 7;
                        }
                        finally
                        {
                            Locks.DbSemaphore.Release();
                        }

                        line = 8;
                    }

                    line = 9;
                }
            }
            catch (ThreadAbortException e)
            {
                ret.AddReturnedValue(e);
            }
            catch (Exception e)
            {
                // Errors here are logged and returned in ret rather than rethrown, so the caller
                // must inspect the result to notice failure.
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}",nameof(KeepRangeAsync));

                ret.AddReturnedValue(e);
            }

            return ret;
        }

        public async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            using var monitor = new PerfMonitor(nameof(DeleteRangeAsync));
            try
            {
                // A null or empty sequence skips the lock and the savepoint and reports success;
                // items is enumerated twice, once here and once in the loop.
                if (items?.Count() > 0)
                {
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        await AsyncConnection.RunInSavepointAsync(tran =>
                        {
                            foreach (var guid in items)
                            {
                                tran.Table<U>()
                                    .Delete(p => p.Guid == guid);
                            }
                        });
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                }

                return new ReturnedSaveFuncInfo();
            }
            catch (ThreadAbortException e)
            {
                return new ReturnedSaveFuncInfo(e, "", nameof(DeleteRangeAsync));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "", nameof(DeleteRangeAsync));

                return new ReturnedSaveFuncInfo(e, "", nameof(DeleteRangeAsync));
            }
        }

        public virtual async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            using var monitor = new PerfMonitor(nameof(RemoveAsync));
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    // Removing a Guid that has no row deletes nothing and still reports success.
                    await AsyncConnection.Table<U>().DeleteAsync(x => x.Guid == guid);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }

                return new ReturnedSaveFuncInfo();
            }
            catch (ThreadAbortException e)
            {
                return new ReturnedSaveFuncInfo(e, "", nameof(RemoveAsync));
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "", nameof(RemoveAsync));

                return new ReturnedSaveFuncInfo(e, "", nameof(RemoveAsync));
            }
        }

        public virtual void Dispose()
        {
            // Repeated calls are harmless; only the first one closes the connection.
            if (IsDisposed)
            {
                return;
            }

            try
            {
                // Set first, so any data method called from now on throws ObjectDisposedException
                // instead of touching a closed or null connection.
                IsDisposed = true;

                // Captured into a local because the property is cleared just below; the lambda
                // closes the original connection instead of reading the null property.
                var connection = AsyncConnection;
                #pragma warning disable 4014
                // Closing is fire-and-forget on the thread pool, so Dispose returns before the
                // connection is actually closed and close errors are not observed here.
                Task.Run(() => connection?.CloseAsync());
#pragma warning restore 4014
                AsyncConnection = null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "", nameof(Dispose));
            }
        }

        #endregion Паблик методы
    }
}
