/*
 * Abstract base for SQLite repositories whose rows and business objects both carry a Guid: it
 * reads rows of type U and turns them into T through the mapper each subclass supplies, and
 * deletes rows by sets of guids. Reads run without a lock, while the two delete methods wait on
 * the shared Locks.DbSemaphore. Failures are logged and come back as null from reads or inside a
 * ReturnedSaveFuncInfo from deletes. Dispose closes the connection in the background and clears
 * it, after which the read methods throw.
 */
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SQLite;
using EntityCache.Core;
using System.Linq.Expressions;
using Nito.AsyncEx;

namespace EntityCache.Persistence
{
    public abstract class PersistenceCompactRepository<T, U> : ICompactRepository<T, U>
                    where T : class, IHasGuid, new()
                    where U : class, IHasGuid, new()
    {
        /// <summary>
        /// This file's path, for the performance monitor and the error log.
        /// </summary>
        private static string Sourcefile() => PerfMonitor.GetCallerFile();

        /// <summary>
        /// Supplied by each subclass; GetAsync and GetAllAsync both depend on it being non-null.
        /// </summary>
        public abstract IItemMapper<U, T> MapFromDatabase { get; }

        protected SQLiteAsyncConnection AsyncConnection { get; private set; }
        /// <summary>
        /// Blocks the calling thread with AsyncContext.Run until the async count query finishes.
        /// </summary>
        public int DbCount => AsyncContext.Run(() => AsyncConnection.Table<U>().CountAsync());
        public PersistenceCompactRepository(SQLiteAsyncConnection asyncConnection,
                                            WebContextHolder context)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            
            Context = context;
            AsyncConnection = asyncConnection;
        }

        public WebContextHolder Context { get; private set; }

        public async Task<T> GetAsync(Guid guid, string tranName)
        {
            // Records how far the method got (0 before the query, 1 during it, 2 while mapping) so
            // the error log shows which step threw.
            int line = 0;
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            using var perfit = new PerfMonitor(nameof(GetAsync), Sourcefile());
            try
            {
                line = 1;
                var item =await AsyncConnection.Table<U>().FirstOrDefaultAsync(x => x.Guid == guid);
                line = 2;
                return MapFromDatabase.Map(item);
            }
            catch (ThreadAbortException) { return null; }
            catch (Exception ex)
            {
                // The error is logged twice: first with the step, the mapper's null state and the
                // dispose flag, then on its own.
                ex.SaveToWebErrorLog($"line:{line}//MapFromDatabase is null:{MapFromDatabase == null}//isDisposed:{IsDisposed}");
                ex.SaveToWebErrorLog();
            }
            return null;
        }

        public async Task<List<T>> GetAllAsync()
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            int line = 0;
            using var perfit = new PerfMonitor(nameof(GetAllAsync), Sourcefile());
            try
            {
                line = 1;
                var items = await AsyncConnection.Table<U>().ToListAsync();
                line = 2;
                // Converts all rows in one MapList call.
                return MapFromDatabase.MapList(items);
            }
            catch (ThreadAbortException) { return null; }
            catch (Exception ex)
            {
                ex.SaveToWebErrorLog($"Line:{line}" +
                                     $"//MapFromDatabase is null:{MapFromDatabase == null}" +
                                     $"//IsDisposed:{IsDisposed}");
            }
            return null;


        }

        /// <summary>
        /// SQLite's Ignore attribute keeps sqlite-net from treating this property as a column.
        /// </summary>
        [Ignore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// The connection is copied to a local before the property is cleared, so the background
        /// close still has it; the close is not awaited, so Dispose returns at once.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed) { return; }
                IsDisposed = true;
                var connection = AsyncConnection;
                System.Threading.Tasks.Task.Run(() => connection?.CloseAsync());
                AsyncConnection = null;

            }
            catch (Exception ex)
            {
                ex.SaveToWebErrorLog();
            }
        }

        /// <summary>
        /// Deletes every row whose Guid is not in items: with rows A, B and C and items {A}, B and
        /// C are removed, and an empty items list deletes every row.
        /// </summary>
        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> KeepRangeAsync(IEnumerable<Guid> items, short tryCount, string tranName)
        {
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    await AsyncConnection.Table<U>().DeleteAsync(x => !items.Contains(x.Guid));
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                // Errors here go to WebErrorLog.StartLog rather than SaveToWebErrorLog and are
                // also returned in ret.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        /// <summary>
        /// Deletes only the rows whose Guid is in items: with rows A, B and C and items {A}, only A
        /// is removed, and an empty list removes nothing.
        /// </summary>
        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> RemoveRangeFromEntitiesAsync(IEnumerable<Guid> items, short tryCount, string tranName)
        {
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    await AsyncConnection.Table<U>().DeleteAsync(x => items.Contains(x.Guid));
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                ret.AddReturnedValue(e);
            }
            return ret;
        }
    }
}
