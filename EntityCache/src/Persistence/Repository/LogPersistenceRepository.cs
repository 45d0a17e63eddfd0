/*
 * Persists application log entries in SQLite through the async connection, on top of a generic
 * PersistenceRepository base that receives its mapper through MapFromDatabase and MapToDatabase.
 * Each public method checks IsDisposed first, runs inside a PerfMonitor, and holds the shared
 * Locks.DbSemaphore around its database call, releasing it in a finally block. The date-based
 * delete retries on failure, while the two reads log the error and return null without retrying.
 * Once Dispose has run, the mapper is gone and every public method throws ObjectDisposedException
 * before it touches the database.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    /// <summary>
    /// Stores application log entries; supports age-based clean-up and queries by LogPart.
    /// </summary>
    internal class LogPersistenceRepository : PersistenceRepository<LogBusiness, Log>, ILogRepository
    {
        /// <summary>
        /// Passes the connection and context straight to the base; the mapper is already set by its
        /// property initializer.
        /// </summary>
        public LogPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            :base(asyncConnection, context)
        {

        }

        /// <summary>
        /// One private instance implements both mapping directions; Dispose sets it to null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Removes entries with DateM strictly before Date; an entry stamped exactly at Date is
        /// kept.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAllByDateAsync(DateTime Date, short tryCount, string tranName)
        {
            // The guard sits outside the try, so a disposed repository is neither retried nor
            // logged, and the exception reaches the caller through the returned task.
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    // The wait has no timeout or cancellation, so this call blocks for as long as
                    // any other holder keeps the semaphore.
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        // sqlite-net turns the predicate into a single DELETE, and the
                        // affected-row count is discarded, so the caller cannot tell how many
                        // entries were removed.
                        await this.AsyncConnection.Table<Log>().DeleteAsync(p => p.DateM < Date);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    // A default ReturnedSaveFuncInfo means success, which is also returned when no
                    // row matched.
                    return new ReturnedSaveFuncInfo();
                }
                catch (System.Threading.ThreadAbortException abortEx)
                {
                    // An aborted thread ends the attempt at once, with no retry and no log entry,
                    // and the exception goes back inside the result.
                    return new ReturnedSaveFuncInfo(abortEx);
                }
                catch (Exception ex)
                {
                    // Same retry rule as elsewhere: one second apart, tryCount + 1 attempts at
                    // most, and the last attempt's result is what the caller sees.
                    if (tryCount > 0)
                    {
                        // The finally block has already released the semaphore, so the wait does
                        // not block other database users.
                        await Task.Delay(1000);
                        // Trace: with tryCount 2 and every attempt failing, calls run with 2, 1
                        // and 0, and only the third failure reaches the log.
                        return await this.RemoveAllByDateAsync(Date, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
        }

      
        /// <summary>
        /// Reads the table directly under the lock instead of through any cache. Returns null, not
        /// an empty list, on failure.
        /// </summary>
        public async Task<List<LogBusiness>> GetAllWithOutCacheAsync()
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    // Reads take the same semaphore as writes, so a long clean-up delays them.
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        // Every row is loaded into memory while the semaphore is held, so a large
                        // log keeps other readers and writers waiting longer.
                        var destinations = await this.AsyncConnection.Table<Log>().ToListAsync();
                        // Each item's Map logs its own exceptions instead of throwing, so a bad
                        // row can come back partly filled rather than failing the whole read.
                        return this.MapFromDatabase.MapList(destinations);
                    }
                    finally
                    {
                        // The semaphore is released only after the return value has been computed,
                        // so it covers both the query and the mapping.
                        Locks.DbSemaphore.Release();
                    }
                }
                catch (Exception ex)
                {
                    // An empty table yields an empty list and only an exception yields null, so
                    // callers must check for null.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }

      

        /// <summary>
        /// Returns only entries whose LogPart equals part; null on failure.
        /// </summary>
        public async Task<List<LogBusiness>> GetAllAsync(LogPartEnum part)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        // sqlite-net turns the comparison into a WHERE clause, so only rows for
                        // this part are loaded.
                        var destinations = await this.AsyncConnection.Table<Log>().Where(q => q.LogPart == part).ToListAsync();
                        return this.MapFromDatabase.MapList(destinations);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
        }

        /// <summary>
        /// Only Dispose sets this, and every public method checks it before doing any work.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Idempotent; teardown errors are logged, not thrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (this.IsDisposed)
                    return;
                // The flag is set before base.Dispose, so if the base throws, a second call still
                // returns early and teardown is not attempted again.
                this.IsDisposed = true;
                // From here on, both mapping properties return null.
                this.Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Casting a null Mapper gives null without an exception.
        /// </summary>
        public override IItemMapper<Log, LogBusiness> MapFromDatabase
        {
            get
            {
                // Both mapping directions share one mapper instance, which becomes null after
                // Dispose.
                return (IItemMapper<Log, LogBusiness>)this.Mapper;
            }
        }

        public override IItemMapper<LogBusiness, Log> MapToDatabase
        {
            get
            {
                return (IItemMapper<LogBusiness, Log>)this.Mapper;
            }
        }

        /// <summary>
        /// Copies Guid, Modified, DateM, Message, UserDescription and LogPart both ways. A null
        /// source yields null, and exceptions are logged with the partly filled destination
        /// returned.
        /// </summary>
        private class mapper : IItemMapper<LogBusiness, Log>, IItemMapper<Log, LogBusiness>
        {
            public Log Map(LogBusiness source, Log destination = null)
            {
                try
                {
                    // A null source discards any destination the caller passed in.
                    if (source == null)
                    {
                        destination = null;
                    }
                    else
                    {
                        if (destination == null)
                            destination = new Log();
                        // If an assignment throws, the fields after it keep their earlier values
                        // in the returned object.
                        destination.Guid = source.Guid;
                        destination.Modified = source.Modified;
                        destination.DateM = source.DateM;
                        destination.Message = source.Message;
                        destination.UserDescription = source.UserDescription;
                        destination.LogPart = source.LogPart;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public LogBusiness Map(Log source, LogBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                    }
                    else
                    {
                        if (destination == null)
                            destination = new LogBusiness();
                        // Mirror of the copy above, field for field, so a round trip keeps all six
                        // values.
                        destination.Guid = source.Guid;
                        destination.Modified = source.Modified;
                        destination.DateM = source.DateM;
                        destination.Message = source.Message;
                        destination.UserDescription = source.UserDescription;
                        destination.LogPart = source.LogPart;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public List<Log> MapList(IEnumerable<LogBusiness> source, List<Log> destination = null)
            {
                // Hands list mapping to MapperUtilities, with this instance as the per-item
                // mapper.
                return MapperUtilities.MapList<LogBusiness, Log>(source, this, destination);
            }

            public List<LogBusiness> MapList(IEnumerable<Log> source, List<LogBusiness> destination = null)
            {
                // Same delegation for the reverse direction.
                return MapperUtilities.MapList<Log, LogBusiness>(source, this, destination);
            }
        }
    }
}
