/*
 * Stores English-to-local name pairs in a SQLite table through the persistence base class, and
 * converts rows to business objects with one nested mapper that works in both directions. Lookups
 * by Guid read the whole table through the base's GetAllAsync and filter it in memory. The three
 * delete methods each wait on Locks.DbSemaphore, make one delete call and release the semaphore in
 * a finally block. They report a failure inside the returned ReturnedSaveFuncInfo instead of
 * throwing it.
 */
using EntityCache.Business;
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityCache.Persistence.Repository
{
    /// <summary>
    /// Repository for English-to-local name pairs, built on PersistenceNoGuidRepository.
    /// </summary>
    internal class En2FaPersistenceRepository : PersistenceNoGuidRepository<En2FaBusiness, En2Fa>, IEn2FaRepositpry,IDisposable
    {
        /// <summary>
        /// This file's path, for the performance monitor and the error log.
        /// </summary>
        private static readonly string SrcFileName = PerfMonitor.GetCallerFile();

        /// <summary>
        /// Each repository instance gets its own mapper. Both MapFromDatabase and MapToDatabase
        /// return this one object.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();

        public En2FaPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Repeat calls return at once. Errors are logged, not thrown. After disposal Mapper is
        /// null, so both mapper properties return null.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // The flag is set before base.Dispose, so the instance counts as disposed even if
                // the base call fails.
                IsDisposed = true;
                // Mapper is cleared before base.Dispose runs, so it stays null even if the base
                // call throws.
                Mapper = null;
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e,
                  memberName: nameof(Dispose), sourceFilePath: SrcFileName);
            }
        }

        /// <summary>
        /// Reads Mapper at each access instead of caching it, which is why the value turns null
        /// after Dispose.
        /// </summary>
        public override IItemMapper<En2Fa, En2FaBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<En2FaBusiness, En2Fa> MapToDatabase => Mapper;

        /// <summary>
        /// Copies LName, FName, Status, Guid and Modified in both directions. A null source gives
        /// null. A given destination is filled in place. A failure is logged, and the partly filled
        /// object is returned.
        /// </summary>
        class mapper : IItemMapper<En2FaBusiness, En2Fa>, IItemMapper<En2Fa, En2FaBusiness>
        {
            public En2Fa Map(En2FaBusiness source, En2Fa destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        // A caller's destination is dropped, not cleared: Map(null, existing)
                        // returns null and leaves existing unchanged.
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new En2Fa();
                    destination.LName = source.LName;
                    destination.FName = source.FName;
                    destination.Status = source.Status;
                    // Guid is copied both ways so a mapped object keeps its row identity, which
                    // GetAsync and the delete methods match on.
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e,
                      memberName: nameof(Map), sourceFilePath: SrcFileName);
                }
                return destination;
            }

            public En2FaBusiness Map(En2Fa source, En2FaBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new En2FaBusiness();
                    destination.LName = source.LName;
                    destination.FName = source.FName;
                    destination.Status = source.Status;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e,
                      memberName: nameof(Map), sourceFilePath: SrcFileName);
                }
                return destination;
            }

            /// <summary>
            /// Both MapList overloads map each item through this same mapper.
            /// </summary>
            public List<En2Fa> MapList(IEnumerable<En2FaBusiness> source, List<En2Fa> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<En2FaBusiness> MapList(IEnumerable<En2Fa> source, List<En2FaBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        /// <summary>
        /// Loads every row and scans it for each lookup. A null from GetAllAsync yields null
        /// through ?., and no match also yields null from FirstOrDefault.
        /// </summary>
        public async System.Threading.Tasks.Task<En2FaBusiness> GetAsync(Guid guid)
        {
            return (await GetAllAsync())?.FirstOrDefault(x => x.Guid == guid);
        }

        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> RemoveAsync(Guid guid, short tryCount, string tranName)
        {
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                // Waiting here makes this delete run one at a time with any other code that takes
                // the same semaphore.
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    await AsyncConnection.Table<En2Fa>().DeleteAsync(x => x.Guid == guid);
                }
                finally
                {
                    // Releasing in finally frees the semaphore even when DeleteAsync throws.
                    // Without it, the next caller would wait forever.
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // The exception goes into ret, so callers must inspect the result. On success ret
                // is returned empty.
                ret.AddReturnedValue(e);
            }
            return ret;
        }

        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> DeleteRangeAsync(System.Collections.Generic.IEnumerable<Guid> items, short tryCount, string tranName)
        {
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    // Removes only rows whose Guid is in items. An empty items removes nothing.
                    await AsyncConnection.Table<En2Fa>().DeleteAsync(x => items.Contains(x.Guid));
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

        public async System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> KeepRangeAsync(System.Collections.Generic.IEnumerable<Guid> items, short tryCount, string tranName)
        {
            var ret = new PacketParser.BusinessLayer.ReturnedSaveFuncInfo();
            try
            {
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    // Removes every row whose Guid is not in items. With items {A, B} and rows A,
                    // B, C, only C goes. With an empty items, every row is deleted.
                    await AsyncConnection.Table<En2Fa>().DeleteAsync(x => !items.Contains(x.Guid));
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                // As in the other deletes, the failure is logged and returned instead of thrown. A
                // failed call may leave the table as it was.
                ret.AddReturnedValue(e);
            }
            return ret;
        }
    }
}
