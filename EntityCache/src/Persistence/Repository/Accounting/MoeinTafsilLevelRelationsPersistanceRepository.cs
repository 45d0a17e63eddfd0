/*
 * Deletes and reads links between a Moein row and a detail level in the local SQLite cache, and
 * maps those link rows to and from business objects. RemoveByMoeinGuidAsync deletes all links of
 * one Moein while holding the shared DbSemaphore, and retries itself on failure.
 * GetInRelMoeinsAsync and GetInRelTafsilLevelsAsync read the links from either side and return
 * only the guids of the other side. Both mapping directions use one nested MapperClass instance,
 * which Dispose clears along with the connection field.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using EntityCache.Persistence.Repository;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// Repository for links between a Moein and a detail level. The only write operation here is
    /// deleting every link for one Moein.
    /// </summary>
    internal class MoeinTafsilLevelRelationsPersistanceRepository : PersistenceRepository<MoeinTafsilLevelRelationsBusiness, MoeinTafsilLevelRelations>, IMoeinTafsilLevelRelationsRepository
    {
        /// <summary>
        /// Set by the constructor and cleared in Dispose; the queries in this class go through the
        /// base class's AsyncConnection instead.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;
        public MoeinTafsilLevelRelationsPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            connectionAync = asyncConnection;
        }

        public async Task<ReturnedSaveFuncInfo> RemoveByMoeinGuidAsync(
           Guid MoeinGuid,
           short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // ret starts as success and collects at most one error. Only the outer call's outcome
            // is recorded in it.
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            using PerfMonitor monitor = new PerfMonitor(funcName: nameof(RemoveByMoeinGuidAsync));
            try
            {
                // Waiting here keeps the delete from overlapping other writes made under the same
                // semaphore, such as the Moein bulk save and balance update. The finally block
                // releases it even when the delete throws.
                await Locks.DbSemaphore.WaitAsync();
                try
                {
                    // Deletes every relation row with this MoeinGuid. Zero matching rows is not an
                    // error.
                    await AsyncConnection.Table<MoeinTafsilLevelRelations>().DeleteAsync(x => x.MoeinGuid == MoeinGuid);

                }
                finally { Locks.DbSemaphore.Release(); }
            }
            catch (ThreadAbortException e)
            {
                // A thread abort is only recorded in ret; it is neither logged nor retried.
                ret.AddReturnedValue(e);
            }
            catch (Exception ex)
            {
                // Retries after one second with one fewer try, and returns the retry's own result.
                // The exception is logged and returned only when no tries remain.
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    // For example, tryCount 2 allows up to three attempts in all, the first plus
                    // two retries one second apart, and the caller gets the last attempt's result.
                    return await RemoveByMoeinGuidAsync(MoeinGuid, --tryCount, tranName);
                }
                // Reached only once tryCount is zero or less, so the log gets one entry per failed
                // call chain, not one per attempt.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }

            // On success ret still holds no error, which callers read as a completed delete.
            return ret;
        }

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                // Disposing twice is harmless. After the first call, Mapper and the connection
                // field are null, and every method throws ObjectDisposedException.
                if (IsDisposed)
                    return;

                IsDisposed = true;
                connectionAync = null;
                Mapper = null;
                // The base class is disposed last, after this class's fields are cleared. If it
                // throws, the exception is logged and swallowed, and IsDisposed is already true.
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        #region Mapper & MapperClass

        /// <summary>
        /// One instance serves as both MapFromDatabase and MapToDatabase, so after Dispose both
        /// properties return null.
        /// </summary>
        private MapperClass Mapper { get; set; } = new MapperClass();
        public override IItemMapper<MoeinTafsilLevelRelations, MoeinTafsilLevelRelationsBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }


        public override IItemMapper<MoeinTafsilLevelRelationsBusiness, MoeinTafsilLevelRelations> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }


        /// <summary>
        /// Maps the four columns both ways. A field added to only one direction is lost when a row
        /// is read and then saved.
        /// </summary>
        private class MapperClass : IItemMapper<MoeinTafsilLevelRelationsBusiness, MoeinTafsilLevelRelations>,
            IItemMapper<MoeinTafsilLevelRelations, MoeinTafsilLevelRelationsBusiness>
        {
            /// <summary>
            /// A given destination is filled in place and returned; otherwise a new relation row is
            /// created. If a copy throws, the exception is logged and the partly filled object is
            /// still returned.
            /// </summary>
            public MoeinTafsilLevelRelations Map(MoeinTafsilLevelRelationsBusiness source, MoeinTafsilLevelRelations destination = null)
            {
                try
                {
                    // A null source gives null, not a new empty relation.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new MoeinTafsilLevelRelations();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                return destination;
            }

            /// <summary>
            /// Mirrors the other Map, copying the same four fields from the stored row into the
            /// business object.
            /// </summary>
            public MoeinTafsilLevelRelationsBusiness Map(MoeinTafsilLevelRelations source, MoeinTafsilLevelRelationsBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new MoeinTafsilLevelRelationsBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
                return destination;
            }

            /// <summary>
            /// Passes this mapper to MapperUtilities.MapList, which handles the list and the
            /// optional destination list.
            /// </summary>
            public List<MoeinTafsilLevelRelations> MapList(IEnumerable<MoeinTafsilLevelRelationsBusiness> source, List<MoeinTafsilLevelRelations> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<MoeinTafsilLevelRelationsBusiness> MapList(IEnumerable<MoeinTafsilLevelRelations> source, List<MoeinTafsilLevelRelationsBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        #endregion

        /// <summary>
        /// Returns the Moein guids linked to one detail level, one entry per relation row, so a
        /// link stored twice gives its guid twice and no link gives an empty list. Query errors are
        /// not caught here and reach the caller.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<Guid>> GetInRelMoeinsAsync(Guid tafsilLevelGuid)
        {
            return (await AsyncConnection.Table<MoeinTafsilLevelRelations>().Where(x => x.TafsilLevelGuid == tafsilLevelGuid).ToListAsync()).Select(x => x.MoeinGuid).ToList();
        }

        /// <summary>
        /// The reverse lookup: filters by MoeinGuid and returns the linked detail level guids. For
        /// example, a Moein linked to two levels gives a two-element list.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<Guid>> GetInRelTafsilLevelsAsync(Guid moeinGuid)
        {
            return (await AsyncConnection.Table<MoeinTafsilLevelRelations>().Where(x => x.MoeinGuid == moeinGuid).ToListAsync()).Select(x => x.TafsilLevelGuid).ToList();
        }
    }
}
