/*
 * Stores and looks up PrdSerial records, which tie a serial string to product, order and
 * order-detail identifiers, on top of the PersistenceRepository base. The keyed queries filter by
 * DetailGuid, PrdGuid or exact Serial in the database, while the search overload loads everything
 * and filters in memory. All of them map rows through a private two-way mapper. The two delete
 * methods serialize their work on the shared Locks.DbSemaphore and retry after a one-second wait
 * while tryCount remains. The methods in the custom region check IsDisposed first, and Dispose
 * clears the connection and mapper.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business.Accounting;
using EntityCache.Core;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;

namespace EntityCache.Persistence.Repository.Accounting
{
    class PrdSerialPersistanceRepository : PersistenceRepository<PrdSerialBusiness, PrdSerial>, IPrdSerialRepository
    {
        #region Manual Constructor

        private SQLiteAsyncConnection connectionAync;

        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Keeps its own reference to the connection for GetAsync; the other queries use the base
        /// AsyncConnection property instead.
        /// </summary>
        public PrdSerialPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {

                throw new ObjectDisposedException(GetType().Name);
            }
            connectionAync = asyncConnection;
        }

        #endregion

        #region CUSTOM_METHODS

        /// <summary>
        /// Queries the table for rows whose DetailGuid equals orderDetailGuid and maps them to
        /// business objects. Any failure is logged and returns null, so callers must tell null
        /// (error) apart from an empty list (no rows).
        /// </summary>
        public async Task<List<PrdSerialBusiness>> GetAllAsync(Guid orderDetailGuid, Document orderType)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (new PerfMonitor("GetAllAsync"))
            {
                try
                {
                    var databaseObjects = await AsyncConnection.Table<PrdSerial>()
                        .Where(p =>
                            p.DetailGuid == orderDetailGuid).ToListAsync();

                    return MapFromDatabase.MapList(databaseObjects);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }


        }

        /// <summary>
        /// Same pattern keyed on PrdGuid: returns every serial stored for one product, or null on
        /// error.
        /// </summary>
        public async Task<List<PrdSerialBusiness>> GetAllAsync(Guid prdguid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (new PerfMonitor("GetAllAsync"))
            {
                try
                {
                    var databaseObjects = await AsyncConnection.Table<PrdSerial>()
                        .Where(p =>
                            p.PrdGuid == prdguid).ToListAsync();

                    return MapFromDatabase.MapList(databaseObjects);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Equality match on Serial is done in the database, unlike the search overload below,
        /// which does substring matching in memory. A call with a single string argument always
        /// binds here, because the search overload has no default for its token parameter.
        /// </summary>
        public async Task<List<PrdSerialBusiness>> GetAllAsync(string serial)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (new PerfMonitor("GetAllAsync"))
            {
                try
                {
                    var databaseObjects = await AsyncConnection.Table<PrdSerial>()
                        .Where(p => p.Serial == serial).ToListAsync();

                    return MapFromDatabase.MapList(databaseObjects);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }

        }

        /// <summary>
        /// Returns the first row the query yields whose Serial equals serialNumber, or null when
        /// there is none, since a null entity maps to null. Errors are logged and also give null.
        /// </summary>
        public async Task<PrdSerialBusiness> GetAsync(string serialNumber)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (new PerfMonitor("GetAsync"))
            {
                try
                {
                    var databaseObject = await connectionAync.Table<PrdSerial>()
                        .FirstOrDefaultAsync(p => p.Serial == serialNumber);

                    return MapFromDatabase.Map(databaseObject);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);

                    return null;
                }
            }
        }

        /// <summary>
        /// Deletes every row for the order under the shared database semaphore. The Release sits in
        /// finally, so a failed delete cannot leave the semaphore held and block later waiters. The
        /// one-second retry delay runs after the release, so other writers are not held up
        /// meanwhile. With tryCount 2, a delete that keeps failing runs three times with two waits
        /// before the error is logged and returned. A ThreadAbortException is returned at once
        /// without retry or logging, and success returns an empty ReturnedSaveFuncInfo.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveByOrderGuidAsync(Guid orderGuid, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (new PerfMonitor("RemoveByOrderGuidAsync"))
            {
                try
                {
                    // The wait is inside the outer try, so a failure while waiting also goes to
                    // the retry path. The inner finally is only entered after the wait succeeds,
                    // so Release is never called without a matching wait.
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        await AsyncConnection.Table<PrdSerial>().DeleteAsync(x => x.OrderGuid == orderGuid);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    return new ReturnedSaveFuncInfo();
                }
                catch (System.Threading.ThreadAbortException ex)
                {
                    return new ReturnedSaveFuncInfo(ex);
                }
                catch (Exception ex)
                {
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // The retry's result is returned, so the last attempt decides the
                        // outcome, and the final failed attempt logs its own error.
                        return await RemoveByOrderGuidAsync(orderGuid, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }

        }

        /// <summary>
        /// Same delete-and-retry scheme as RemoveByOrderGuidAsync, keyed on PrdGuid, removing all
        /// serials of one product.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveByPrdGuidAsync(Guid prdGuid, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (new PerfMonitor("RemoveByPrdGuidAsync"))
            {
                try
                {
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        await AsyncConnection.Table<PrdSerial>().DeleteAsync(x => x.PrdGuid == prdGuid);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (System.Threading.ThreadAbortException ex)
                {
                    return new ReturnedSaveFuncInfo(ex);
                }
                catch (Exception ex)
                {
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // As above, the outcome of the nested retry is returned.
                        return await RemoveByPrdGuidAsync(prdGuid, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }

        }

        #endregion

        #region DisposableFields

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Marks the object disposed first so repeat calls return at once, then clears the
        /// connection and mapper before base.Dispose; exceptions are logged, not rethrown. After
        /// this, the IsDisposed checks make the custom query and delete methods throw
        /// ObjectDisposedException.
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
                Mapper = null;

                base.Dispose();

            }

            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion


        public override IItemMapper<PrdSerial, PrdSerialBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<PrdSerialBusiness, PrdSerial> MapToDatabase => Mapper;

        #region Mapper

        /// <summary>
        /// Both directions copy the same sixteen properties, including Guid and Modified, so a
        /// round trip keeps every mapped field.
        /// </summary>
        private class mapper : IItemMapper<PrdSerialBusiness, PrdSerial>,
                               IItemMapper<PrdSerial, PrdSerialBusiness>
        {
            /// <summary>
            /// A null source yields null regardless of destination. A supplied destination is
            /// overwritten field by field and returned, and a missing one is created. If a copy
            /// throws, the error is logged and the partly filled object is returned.
            /// </summary>
            public PrdSerial Map(PrdSerialBusiness source, PrdSerial destination = null)
            {
                try
                {

                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new PrdSerial();

                    destination.PrdGuid = source.PrdGuid;

                    destination.DetailGuid = source.DetailGuid;

                    destination.RefrencedGuid = source.RefrencedGuid;

                    destination.OrderGuid = source.OrderGuid;

                    destination.TypeGuid = source.TypeGuid;

                    destination.Serial = source.Serial;

                    destination.GarrantyCode = source.GarrantyCode;

                    destination.StartDate = source.StartDate;

                    destination.EndDate = source.EndDate;

                    destination.Sms = source.Sms;

                    destination.SmsMob = source.SmsMob;

                    destination.Description = source.Description;

                    destination.IsKhoroj = source.IsKhoroj;

                    destination.DetailType = source.DetailType;

                    destination.Guid = source.Guid;

                    destination.Modified = source.Modified;

                }

                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// Mirror of the Map above, with the same fields and the same null and error handling.
            /// </summary>
            public PrdSerialBusiness Map(PrdSerial source, PrdSerialBusiness destination = null)
            {
                try
                {

                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new PrdSerialBusiness();

                    destination.PrdGuid = source.PrdGuid;

                    destination.DetailGuid = source.DetailGuid;

                    destination.RefrencedGuid = source.RefrencedGuid;

                    destination.OrderGuid = source.OrderGuid;

                    destination.TypeGuid = source.TypeGuid;

                    destination.Serial = source.Serial;

                    destination.GarrantyCode = source.GarrantyCode;

                    destination.StartDate = source.StartDate;

                    destination.EndDate = source.EndDate;

                    destination.Sms = source.Sms;

                    destination.SmsMob = source.SmsMob;

                    destination.Description = source.Description;

                    destination.IsKhoroj = source.IsKhoroj;

                    destination.DetailType = source.DetailType;

                    destination.Guid = source.Guid;

                    destination.Modified = source.Modified;

                }

                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public List<PrdSerial> MapList(IEnumerable<PrdSerialBusiness> source, List<PrdSerial> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<PrdSerialBusiness> MapList(IEnumerable<PrdSerial> source, List<PrdSerialBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        #endregion

        /// <summary>
        /// Loads all serials through the base GetAllAsync and keeps those whose Serial contains the
        /// fixed search text, treating a null Serial as empty. When the fixed text is empty, every
        /// row is kept. If the fixed text is "12", serials "A123" and "120" are kept but "A1-2" is
        /// not. The token is checked only after the load completes, and a null load result gives
        /// null.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.List<PrdSerialBusiness>> GetAllAsync(string search, System.Threading.CancellationTokenSource token, bool getStatusFalse = false)
        {
            search = PacketParser.Text.FixString(search ?? "");
            var all = await GetAllAsync();
            token?.Token.ThrowIfCancellationRequested();
            return all?.Where(x => search == "" || (x.Serial ?? "").Contains(search)).ToList();
        }
    }





}
