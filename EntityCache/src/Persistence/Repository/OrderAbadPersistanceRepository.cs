/*
 * Reads and deletes order attachment rows in SQLite and converts them to business objects together
 * with their detail rows. The constructor builds a detail repository on the same connection and
 * context and hands it to the nested mapper. That mapper passes detail-list mapping in both
 * directions to the detail repository's mappers. Reads check the disposed flag, run in a
 * PerfMonitor scope, and on failure log the error and return null. Remove runs its two deletes
 * behind a shared semaphore and, while attempts remain, retries the whole operation after a
 * one-second pause.
 */
using EntityCache.Business.OrderDepot;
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
    /// <seealso cref="EntityCache.Core.Repository.IOrderAbadRepository" />
    internal class OrderAbadPersistanceRepository : PersistenceRepository<OrderAbadBusiness, OrderAbad>, IOrderAbadRepository
    {
        /// <summary>
        /// Maps order attachments between the business and database shapes.
        /// </summary>
        private class mapper : IItemMapper<OrderAbadBusiness, OrderAbad>, IItemMapper<OrderAbad, OrderAbadBusiness>
        {
            /// <summary>
            /// Set only by the second constructor. Both Map methods use it to convert the detail
            /// lists.
            /// </summary>
            private AbadDetPersistanceRepository _abadDetRepo;

            public mapper()
            {
            }

            public mapper(AbadDetPersistanceRepository abadDetRepo)
            {
                _abadDetRepo = abadDetRepo;
            }

            public OrderAbad Map(OrderAbadBusiness source, OrderAbad destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;

                    }
                    destination = destination ?? new OrderAbad();
                    destination.OrderType = source.OrderType;
                    destination.DetailGuid = source.DetailGuid;
                    destination.RefrencedGuid = source.RefrencedGuid;
                    destination.ShapeInfo = source.ShapeInfo;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    // The existing DetList is copied with ToList and passed as the destination
                    // list to the detail mapper. The list it returns then replaces DetList.
                    destination.DetList = _abadDetRepo.MapToDatabase.MapList(source.ListAbad, destination.DetList.ToList());
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }

                return destination;
            }

            public OrderAbadBusiness Map(OrderAbad source, OrderAbadBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;

                    }

                    destination = destination ?? new OrderAbadBusiness();
                    destination.OrderType = source.OrderType;
                    destination.DetailGuid = source.DetailGuid;
                    destination.RefrencedGuid = source.RefrencedGuid;
                    destination.ShapeInfo = source.ShapeInfo;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    // Detail rows are mapped into a copy of the current ListAbad and then attached
                    // through AddRangeToDetList rather than assigned directly.
                    var list = _abadDetRepo.MapFromDatabase.MapList(source.DetList, destination.ListAbad.ToList());
                    destination.AddRangeToDetList(list);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }

                return destination;
            }

            public List<OrderAbad> MapList(IEnumerable<OrderAbadBusiness> source, List<OrderAbad> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<OrderAbadBusiness> MapList(IEnumerable<OrderAbad> source, List<OrderAbadBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        private mapper Mapper { get; set; } = new mapper();

        private SQLiteAsyncConnection connectionAync = null;
        private AbadDetPersistanceRepository AbadDetRepo;

        /// <summary>
        /// Each order repository gets its own detail repository on the same connection and context.
        /// The default mapper from the property initializer is replaced by one wired to that
        /// repository.
        /// </summary>
        public OrderAbadPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }
            connectionAync = asyncConnection;
            AbadDetRepo = new AbadDetPersistanceRepository(asyncConnection, context);
            Mapper = new mapper(AbadDetRepo);
        }

        #region functions
        /// <summary>
        /// Returns every attachment for one detail row and document type, in no set order, or null
        /// after a logged failure.
        /// </summary>
        public async Task<List<OrderAbadBusiness>> GetAsync(Guid DetailGuid, PacketParser.Entities.Document OrderType)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            using (PerfMonitor outgoingLogger = new PerfMonitor(nameof(GetAsync)))
            {
                try
                {
                    var list = await AsyncConnection.Table<OrderAbad>().Where(p => p.DetailGuid == DetailGuid && p.OrderType == OrderType).ToListAsync();
                    return MapFromDatabase.MapList(list);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Deletes the attachment with this Guid, then asks the detail repository to remove rows
        /// for the same Guid. The result object carries the exception only after the last failed
        /// attempt.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> Remove(Guid OrderGuid, short tryCount, string tranName)
        {
            if (IsDisposed) { throw new ObjectDisposedException(GetType().Name); }

            using (PerfMonitor outgoingLogger = new PerfMonitor(nameof(Remove)))
            {
                var ret = new ReturnedSaveFuncInfo();
                try
                {
                    // The shared semaphore keeps these two deletes from interleaving with other
                    // code that takes the same lock. It is released in finally, before any retry,
                    // so the retry can acquire it again.
                    await Locks.DbSemaphore.WaitAsync();

                    try
                    {
                        await AsyncConnection.Table<OrderAbad>().DeleteAsync(w => w.Guid == OrderGuid);
                        await AbadDetRepo.RemoveAsync(OrderGuid, tryCount, tranName);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                }
                catch (Exception e)
                {
                    // Attempts count down. For example, tryCount 2 allows three attempts with
                    // one-second waits between them, and the inner call's result is returned
                    // unchanged. A retry reruns both deletes, and a delete whose row is already
                    // gone removes nothing.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await Remove(OrderGuid, --tryCount, tranName);
                    }

                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    // Reached only when no retry is left.
                    ret.AddReturnedValue(e);
                }

                return ret;
            }
        }
        #endregion
        /// <summary>
        /// Set once by Dispose and never cleared. GetAsync and Remove check it before doing any
        /// work.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // The flag is set before cleanup, so the object counts as disposed even if
                // base.Dispose throws and the error is only logged.
                IsDisposed = true;

                // From here on, both mapper properties return null.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// Gets the map from database.
        /// </summary>
        /// <value>The map from database.</value>
        public override IItemMapper<OrderAbad, OrderAbadBusiness> MapFromDatabase => Mapper;

        /// <summary>
        /// Gets the map to database.
        /// </summary>
        /// <value>The map to database.</value>
        public override IItemMapper<OrderAbadBusiness, OrderAbad> MapToDatabase => Mapper;
    }
}
