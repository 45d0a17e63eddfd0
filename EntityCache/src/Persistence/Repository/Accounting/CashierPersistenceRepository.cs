/*
 * Reads and writes cashier rows in the SQLite store and converts them to and from the business
 * type that callers work with. Each query method first refuses to run after disposal, then queries
 * the async connection inside a PerfMonitor scope and passes the rows through the shared nested
 * mapper. Errors are logged through WebErrorLog and turned into a fallback result such as null,
 * false or a failed save info instead of being rethrown. Only ChangeStatusAsync retries, by
 * calling itself after a delay until its try count runs out. Dispose drops the mapper, so nothing
 * that maps may run afterwards.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    /// <summary>
    /// مخزن کاربران صندوق
    /// </summary>
    internal class CashierPersistenceRepository : PersistenceRepository<CashierBussiness, Cashier>, ICashierRepository
    {
        private SQLiteAsyncConnection connectionAync;

        /// <summary>
        /// One mapper instance serves both directions, because MapFromDatabase and MapToDatabase
        /// both return it; Dispose sets it to null, which is why every query checks IsDisposed
        /// before it maps.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public CashierPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context):base(asyncConnection, context)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            this.connectionAync = asyncConnection;
        }

        /// <summary>
        /// Loads the cashier by Guid, sets its Status and writes the whole row back. On failure it
        /// waits and calls itself again with one fewer try left, and it logs the error only once no
        /// tries remain.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(ChangeStatusAsync)))
            {
                try
                {
                    var cashier = await AsyncConnection.Table<Cashier>().FirstOrDefaultAsync(x => x.Guid == guid);
                    cashier.Status = status;
                    // InsertOrReplaceAsync writes back the entire row that was just read, so every
                    // other column keeps the value it had when loaded.
                    await AsyncConnection.InsertOrReplaceAsync(cashier);

                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    // Retry count example: with tryCount 2 the first failure calls again with 1,
                    // then with 0, and a third failure is logged and returned. That is at most
                    // three attempts and about two seconds of delay.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // The pre-decrement passes the reduced count into the recursive call, so
                        // the recursion ends once the count reaches 0.
                        return await ChangeStatusAsync(guid, status, --tryCount, tranName);
                    }
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        /// <summary>
        /// Returns true when no cashier other than the one with _guid already has this user name,
        /// so it can check a name both for a new cashier and for an edit. When the query fails it
        /// returns false, so a failure reads as "name taken".
        /// </summary>
        public async Task<bool> CheckUserNameAsync(string uName, Guid _guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(CheckUserNameAsync)))
            {
                try
                {
                    // Excluding _guid stops a cashier that is being edited and keeps its own name
                    // from counting as a clash with itself.
                    var result = await AsyncConnection.Table<Cashier>().FirstOrDefaultAsync(x => x.UserName == uName && x.Guid != _guid);
                    return result == null;
                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################

                    return false;
                }
            }
        }

        /// <summary>
        /// Looks up a single cashier by user name. It returns null both when no row matches and
        /// when the query fails.
        /// </summary>
        public async Task<CashierBussiness> GetAsync(string uName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(GetAsync)))
            {
                try
                {
                    var result = await AsyncConnection.Table<Cashier>()
                        .FirstOrDefaultAsync(x => x.UserName == uName);

                    // A missing row reaches the mapper as null, and the mapper returns null for a
                    // null source.
                    return MapFromDatabase.Map(result);
                }
                catch (System.Threading.ThreadAbortException ex)
                {
                    // A thread abort returns null without writing to the error log, unlike the
                    // general handler below.
                    return null;
                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################

                    return null;
                }
            }
        }

        /// <summary>
        /// Returns all cashiers whose UserGuid equals userGuid, or null on any error.
        /// </summary>
        public async Task<List<CashierBussiness>> GetAllAsync(Guid userGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {
                try
                {
                    var listDataRow = await AsyncConnection.Table<Cashier>().Where(x => x.UserGuid == userGuid).ToListAsync();

                    return MapFromDatabase.MapList(listDataRow);
                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################
                    return null;
                }
            }
        }

        /// <summary>
        /// Set once by Dispose and never cleared. The query methods read it so that they throw
        /// ObjectDisposedException instead of mapping through a null Mapper.
        /// </summary>
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Can be called more than once: later calls return at once. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                // The flag is set before base.Dispose, so a second call still returns early even
                // if the base cleanup throws.
                IsDisposed = true;

                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                //############################__WebErrorLog__####################################
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                //################################################################################
            }
        }


        public override IItemMapper<Cashier, CashierBussiness> MapFromDatabase => Mapper;
        
        public override IItemMapper<CashierBussiness, Cashier> MapToDatabase => Mapper;

        /// <summary>
        /// Copies cashier fields one by one between the stored entity and the business object. The
        /// CashierTime list is the only value that changes form: it is kept in the database as a
        /// JSON string.
        /// </summary>
        private class mapper : IItemMapper<CashierBussiness, Cashier>, IItemMapper<Cashier, CashierBussiness>
        {
            public Cashier Map(CashierBussiness source, Cashier destination = null)
            {
                try
                {
                    // A null source gives null even when a destination was passed, so the caller's
                    // destination is not returned in that case.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // When the caller passes a destination, that object is filled in place and
                    // returned; otherwise a new entity is created.
                    destination = destination ?? new Cashier();

                    destination.Guid = source.Guid;
                    destination.UserGuid = source.UserGuid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.UserName = source.UserName;
                    destination.Pass = source.Pass;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.Status = source.Status;
                    // The list of cashier times is stored as JSON text in StrCashierTime, and the
                    // reverse Map turns it back with FromJson.
                    destination.StrCashierTime = Json.ToStringJson(source.CashierTime);

                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################
                }

                // If a copy step throws, the error is logged and the destination is still
                // returned, possibly only partly filled.
                return destination;
            }

            public CashierBussiness Map(Cashier source, CashierBussiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new CashierBussiness();

                    destination.Guid = source.Guid;
                    destination.UserGuid = source.UserGuid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.UserName = source.UserName;
                    destination.Pass = source.Pass;
                    destination.Description = source.Description;
                    destination.DateM = source.DateM;
                    destination.Status = source.Status;
                    // The JSON column is turned back into a List of CashierTime, which makes this
                    // the counterpart of the serialisation in the other Map.
                    destination.CashierTime = source.StrCashierTime.FromJson<List<CashierTime>>();

                }
                catch (Exception ex)
                {
                    //############################__WebErrorLog__####################################
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    //################################################################################
                }

                return destination;
            }

            public List<Cashier> MapList(IEnumerable<CashierBussiness> source, List<Cashier> destination = null)
            {
                // MapperUtilities.MapList gets this mapper, so each item goes through the
                // single-item Map above.
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<CashierBussiness> MapList(IEnumerable<Cashier> source, List<CashierBussiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
