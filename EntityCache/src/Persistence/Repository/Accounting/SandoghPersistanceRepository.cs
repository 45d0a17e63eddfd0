/*
 * Reads and writes Sandogh rows in a SQLite database through an async connection, and converts
 * between the stored Sandogh entity and SandoghBusiness with a private nested mapper. It supports
 * a lookup by code, a delete of the whole table, a status change by Guid, and a sum of Account
 * over Tafsil rows of HesabType.Sandogh. Each of these checks IsDisposed first and throws
 * ObjectDisposedException after Dispose. Each runs inside a PerfMonitor and reports other failures
 * through a null, zero or ReturnedSaveFuncInfo result rather than throwing, logging most of them
 * through WebErrorLog. The two write methods retry themselves on failure, counting tryCount down.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// Passes the connection and context on to PersistenceRepository, and overrides its Dispose and
    /// the two mapper properties.
    /// </summary>
    internal class SandoghPersistanceRepository : PersistenceRepository<SandoghBusiness, Sandogh>, ISandoghRepository
    {
        /// <summary>
        /// Copy of the constructor's connection, read only by GetAsync; the other methods use the
        /// inherited AsyncConnection. Dispose sets it to null.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;

        /// <summary>
        /// One instance serves both mapping directions, because MapFromDatabase and MapToDatabase
        /// cast this same object to each interface.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public SandoghPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
          : base(asyncConnection, context)
        {
            connectionAync = asyncConnection;
        }

        /// <summary>
        /// Returns the first Sandogh whose Code equals code, mapped to SandoghBusiness. It returns
        /// null when no row matches or the thread is aborted. It also returns null on any other
        /// exception, which is logged first.
        /// </summary>
        public async Task<SandoghBusiness> GetAsync(long code)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor(nameof(GetAsync)))
            {
                try
                {
                    Sandogh e = await connectionAync.Table<Sandogh>().FirstOrDefaultAsync((x => x.Code == code));
                    if (e == null)
                        return null;
                    // Passing null as the destination makes the mapper create a new
                    // SandoghBusiness.
                    return MapFromDatabase.Map(e, null);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Deletes every row of the Sandogh table, since the query carries no filter. tranName is
        /// only passed on to retries.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor(nameof(RemoveAsync)))
            {
                try
                {
                    // The shared DbSemaphore is held for the delete only, and the finally block
                    // releases it even when the delete throws. Because of that, the retry below
                    // starts with the semaphore already released and does not wait on itself.
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        await AsyncConnection.Table<Sandogh>().DeleteAsync();
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    return new ReturnedSaveFuncInfo();
                }
                catch (ThreadAbortException ex)
                {
                    // A thread abort becomes a failure result right away, with no logging and no
                    // retry.
                    return new ReturnedSaveFuncInfo(ex);
                }
                catch (Exception ex)
                {
                    // The retry runs recursively, with a one second pause and one less try each
                    // time. For example, tryCount 2 allows up to three attempts. The result of the
                    // retry is returned, so a later successful attempt is reported to the caller.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        short num = (short)(tryCount - 1);
                        tryCount = num;
                        return await this.RemoveAsync(num, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        /// <summary>
        /// Sums Account over every Tafsil row whose HType is HesabType.Sandogh, loading the
        /// matching rows into a list and adding them in memory. No matching rows gives 0. An
        /// exception is logged and also gives 0, so a zero result does not tell the caller which
        /// case happened.
        /// </summary>
        public async Task<decimal> TotalAccountAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (new PerfMonitor(nameof(TotalAccountAsync)))
            {
                try
                {
                    return (await AsyncConnection.Table<Tafsil>()?
                        .Where(x => x.HType == HesabType.Sandogh)
                        .ToListAsync())
                        .Sum<Tafsil>(p => p.Account);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return 0M;
                }
            }
        }

        /// <summary>
        /// Loads the Sandogh with the given Guid, sets its Status, and writes the whole row back
        /// with InsertOrReplaceAsync. When no row has that Guid, setting Status on the null model
        /// throws. That is handled like any other failure: retried while tryCount is above zero,
        /// then logged and returned.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChecngeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (new PerfMonitor(nameof(ChecngeStatusAsync)))
            {
                try
                {
                    Sandogh model = await AsyncConnection.Table<Sandogh>().FirstOrDefaultAsync((x => x.Guid == guid));
                    model.Status = status;
                    await AsyncConnection.InsertOrReplaceAsync(model);
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    // This uses the same recursive retry pattern as RemoveAsync. Each attempt is
                    // delayed by one second, and the returned value reflects the last attempt.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        short num = (short)(tryCount - 1);
                        tryCount = num;
                        return await ChecngeStatusAsync(guid, status, num, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        /// <summary>
        /// Marks the repository disposed before clearing the connection and calling base.Dispose,
        /// so a second call returns at once. Exceptions are logged and not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                IsDisposed = true;
                connectionAync = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Checked at the start of every public operation and set only by Dispose.
        /// </summary>
        public bool IsDisposed { get; private set; }

        public override IItemMapper<Sandogh, SandoghBusiness> MapFromDatabase
        {
            get
            {
                // The cast cannot fail because mapper implements both interfaces and Mapper is
                // never cleared in this class.
                return (IItemMapper<Sandogh, SandoghBusiness>)this.Mapper;
            }
        }

        public override IItemMapper<SandoghBusiness, Sandogh> MapToDatabase
        {
            get
            {
                return (IItemMapper<Business.Accounting.SandoghBusiness, Entities.Accounting.Sandogh>)this.Mapper;
            }
        }

        /// <summary>
        /// Copies the same eight fields in both directions: Code, Guid, Modified, Name,
        /// Description, Manfi, Status and TafsilLevelGuid. A field added to either type has to be
        /// added to both Map methods.
        /// </summary>
        private class mapper : IItemMapper<SandoghBusiness, Sandogh>, IItemMapper<Sandogh, SandoghBusiness>
        {
            /// <summary>
            /// A null source returns null even when a destination was passed. Otherwise it fills
            /// the given destination, or a new Sandogh when none is given, and returns it. An
            /// exception during the copy is logged and the partly filled destination is returned.
            /// </summary>
            public Sandogh Map(SandoghBusiness source, Sandogh destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new Sandogh();
                    destination.Code = source.Code;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.Description = source.Description;
                    destination.Manfi = source.Manfi;
                    destination.Status = source.Status;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Mirrors the other Map with the same null and exception handling, producing a
            /// SandoghBusiness.
            /// </summary>
            public SandoghBusiness Map(Sandogh source, SandoghBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new SandoghBusiness();
                    destination.Code = source.Code;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.Description = source.Description;
                    destination.Manfi = source.Manfi;
                    destination.Status = source.Status;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Both MapList overloads hand this mapper to MapperUtilities.MapList for the per-item
            /// conversion, along with any destination list supplied.
            /// </summary>
            public System.Collections.Generic.List<Sandogh> MapList(
              System.Collections.Generic.IEnumerable<SandoghBusiness> source,
              System.Collections.Generic.List<Sandogh> destination = null)
            {
                return MapperUtilities.MapList<SandoghBusiness, Sandogh>(source, this, destination);
            }

            public System.Collections.Generic.List<SandoghBusiness> MapList(
              System.Collections.Generic.IEnumerable<Sandogh> source,
              System.Collections.Generic.List<SandoghBusiness> destination = null)
            {
                return MapperUtilities.MapList<Sandogh, SandoghBusiness>(source, this, destination);
            }
        }
    }
}
