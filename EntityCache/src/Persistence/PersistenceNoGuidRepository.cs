/*
 * Gives an abstract SQLite-backed repository for items of type T with no Guid key, stored as rows
 * of type U. Subclasses supply two mappers, one converting T to U before writes and one converting
 * U back to T after reads. Every insert, replace and delete waits on Locks.DbSemaphore, a static
 * semaphore shared by all instances, and releases it in a finally block; reads go straight to the
 * connection. Failures are logged through WebErrorLog and, depending on the method, either
 * swallowed, returned inside a ReturnedSaveFuncInfo, or retried. Dispose closes the connection,
 * after which the guarded members throw ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using Nito.AsyncEx;
using EntityCache.Core;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using PacketParser.BusinessLayer;

namespace EntityCache.Persistence
{
    public abstract class PersistenceNoGuidRepository<T, U> : INoGuidRepository<T>, IDisposable
    where T : class, new()
    where U : class, new()
    {
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Converts stored rows back into items; every read method passes the loaded rows through
        /// this mapper.
        /// </summary>
        public abstract IItemMapper<U, T> MapFromDatabase { get; }
        /// <summary>
        /// Converts items into rows; every write method runs this mapper before taking the
        /// semaphore.
        /// </summary>
        public abstract IItemMapper<T, U> MapToDatabase { get; }

        protected SQLiteAsyncConnection AsyncConnection { get; private set; }

        /// <summary>
        /// Blocks the calling thread until the asynchronous count finishes, because
        /// AsyncContext.Run waits on the task synchronously.
        /// </summary>
        public int DbCount => AsyncContext.Run(() => AsyncConnection.Table<U>().CountAsync());

        public WebContextHolder Context { get; private set; }

        public PersistenceNoGuidRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            Context = context;
            AsyncConnection = asyncConnection;
        }

        #region اضافه کردن ورودی

        /// <summary>
        /// Inserts one mapped row. Any exception, including a failed map, is logged and swallowed,
        /// so the caller cannot tell whether the row was written.
        /// </summary>
        public async Task AddAsync(T item)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var p = new PerfMonitor(nameof(AddAsync));
            try
            {
                var itemDB = MapToDatabase.Map(item);

                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    await AsyncConnection.InsertAsync(itemDB);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        #endregion

        #region اضافه کردن دسته ورودی

        /// <summary>
        /// Inserts all mapped rows with InsertAllAsync, holding the semaphore once for the whole
        /// batch. Errors are logged and swallowed, the same as in AddAsync.
        /// </summary>
        public async Task AddRangeAsync(IEnumerable<T> items)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var p = new PerfMonitor(nameof(AddRangeAsync));
            try
            {
                var temps = MapToDatabase.MapList(items);

                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    await AsyncConnection.InsertAllAsync(temps);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        #endregion

        #region گرفتن دسته ای داده ها

        /// <summary>
        /// Loads every row of U and maps the rows to T. It returns null instead of throwing when
        /// the load or the mapping fails.
        /// </summary>
        public virtual async Task<List<T>> GetAllAsync()
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var p = new PerfMonitor(nameof(GetAllAsync));
            try
            {
                var mapper = MapFromDatabase;
                var olds = await AsyncConnection.Table<U>().ToListAsync();
                return mapper.MapList(olds);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        #endregion

        #region ذخیره داده ها

        /// <summary>
        /// Inserts or replaces one row. It returns a result carrying a message when the item is
        /// null or maps to null, and an empty result on success.
        /// </summary>
        public virtual async Task<ReturnedSaveFuncInfo> SaveAsync(T item, short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var p = new PerfMonitor(nameof(SaveAsync));
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (item is null)
                {
                    ret.AddReturnedValue(ReturnedState.HasContent, "مقدار ورودی تهی");
                    return ret;
                }

                U temp = MapToDatabase.Map(item);
                if (temp is null)
                {
                    ret.AddReturnedValue(ReturnedState.HasContent, "مقدار تهی بعداز  مپ کردن ورودی");
                    return ret;
                }

                try
                {
                    await Locks.DbSemaphore.WaitAsync();
                    await AsyncConnection.InsertOrReplaceAsync(temp);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }

                return new ReturnedSaveFuncInfo();
            }
            catch (Exception e)
            {
                // Each failure waits one second and calls the method again with tryCount reduced
                // by one, until a failure happens at a negative count. For example, tryCount 1
                // runs attempts at 1, 0 and -1, so there are three tries before the item is logged
                // as JSON and the exception is returned.
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SaveAsync(item, --tryCount, tranName);
                }

                WebErrorLog.ErrorLogInstance.StartLog(e, "Data:" + item.ToStringJson());
                return new ReturnedSaveFuncInfo(e);
            }
        }

        /// <summary>
        /// Writes every mapped row inside a SQLite savepoint, so a failure rolls back the rows
        /// already written in this batch. Unlike the other members, the disposed check sits inside
        /// the try, so ObjectDisposedException is caught and added to the returned result.
        /// </summary>
        public virtual async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<T> items, short tryCount, string tranName)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
                var temps = MapToDatabase.MapList(items);

                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    await AsyncConnection.RunInSavepointAsync(tran =>
                    {
                        foreach (var entity in temps)
                            tran.InsertOrReplace(entity);
                    });
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                ret.AddReturnedValue(e);
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            return ret;
        }
        #endregion

        #region حذف داده ها

        /// <summary>
        /// Deletes every row of U under the semaphore. The exception is returned in the result
        /// instead of being thrown.
        /// </summary>
        public virtual async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var p = new PerfMonitor(nameof(RemoveAllAsync));
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    await AsyncConnection.DeleteAllAsync<U>();
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }

                return new ReturnedSaveFuncInfo();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new ReturnedSaveFuncInfo(e);
            }
        }

        #endregion

        #region گرفتن تمام ایتم ها

        /// <summary>
        /// This is the explicit interface implementation, so callers holding an
        /// INoGuidRepository&lt;T&gt; reach this method and not the virtual public GetAllAsync.
        /// Overriding the public method in a subclass does not change what interface callers get.
        /// </summary>
        async Task<List<T>> INoGuidRepository<T>.GetAllAsync()
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var perfLog = new PerfMonitor(nameof(GetAllAsync), $"PersistenceRepository.GetAll_{typeof(T)}");
            try
            {
                var olds = await AsyncConnection.Table<U>().ToListAsync();
                return MapFromDatabase.MapList(olds);
            }
            catch (System.Threading.ThreadAbortException) { return null; }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }
        #endregion

        #region Disposed

        /// <summary>
        /// Sets IsDisposed before closing the connection so that a second call returns at once.
        /// Clearing AsyncConnection drops the reference, and the guarded members then throw
        /// ObjectDisposedException before they would touch it.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed) { return; }
                IsDisposed = true;
                AsyncConnection?.CloseAsync();
                AsyncConnection = null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        #endregion
    }
}
