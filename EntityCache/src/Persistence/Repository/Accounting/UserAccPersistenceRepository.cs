/*
 * Stores and loads user account records in a SQLite table through an async sqlite-net connection,
 * converting between the business model UserAccBusiness and the table row UserAcc with the nested
 * mapper. Reads fetch one row or all rows, map them, and then parse the JSON text in Settings and
 * UserAccessStr onto the model; failures are logged and become null, false or 0. Writes turn those
 * two values back into strings and insert or replace rows, retrying after a one-second pause while
 * tryCount stays above zero. SaveAsync and SaveRangeAsync hold the shared Locks.DbSemaphore around
 * the database write. Dispose sets the IsDisposed flag once, and several methods then throw
 * ObjectDisposedException.
 */
using EntityCache.Business.Accounting;
using EntityCache.Cache.Repository.Accounting;
using EntityCache.Entities.Accounting;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using PacketParser.Settings.Accounting.UserSettings;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Accounting
{
    internal class UserAccPersistenceRepository : PersistenceSyncRepository<UserAccBusiness, UserAcc>, IUserAccRepository
    {
        #region MapperClass
        /// <summary>
        /// One class maps in both directions, and the single Mapper instance is handed out as both
        /// MapFromDatabase and MapToDatabase at the end of the class.
        /// </summary>
        private class mapper : IItemMapper<UserAccBusiness, UserAcc>, IItemMapper<UserAcc, UserAccBusiness>
        {
            /// <summary>
            /// A given destination is filled in place, otherwise a new row is made; a null source
            /// gives null whatever destination was passed.
            /// </summary>
            public UserAcc Map(UserAccBusiness source, UserAcc destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new UserAcc();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.BankGuid1 = source.BankGuid1;
                    destination.BankGuid2 = source.BankGuid2;
                    destination.BankGuid3 = source.BankGuid3;
                    destination.BankGuid4 = source.BankGuid4;
                    destination.Code = source.Code;
                    destination.CusGuid = source.CusGuid;
                    destination.DepotGuid = source.DepotGuid;
                    destination.Description = source.Description;
                    destination.Name = source.Name;
                    destination.Pass = source.Pass;
                    destination.SandoghGuid = source.SandoghGuid;
                    destination.Status = source.Status;
                    destination.AllVisitorAccess = source.AllVisitorAccess;
                    destination.AllSandoghsAccess = source.AllSandoghsAccess;
                    destination.AllDepotsAccess = source.AllDepotsAccess;
                    destination.AllBanksAccess = source.AllBanksAccess;
                    destination.VisitorGuid = source.VisitorGuid;
                    destination.UserAccess = source.UserAccess;
                    destination.UserTime = source.UserTime;
                    destination.DefaultCusGroup = source.DefaultCusGroup;
                    // Settings is stored as text through ToString, so a null Settings throws here
                    // and the row comes back with only the fields copied above this line.
                    destination.Settings = source.Settings.ToString();
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception exp)
                {
                    // The exception is logged and swallowed, so callers get the partly filled
                    // destination rather than an error.
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                }
                return destination;
            }

            public UserAccBusiness Map(UserAcc source, UserAccBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new UserAccBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.BankGuid1 = source.BankGuid1;
                    destination.BankGuid2 = source.BankGuid2;
                    destination.BankGuid3 = source.BankGuid3;
                    destination.BankGuid4 = source.BankGuid4;
                    destination.Code = source.Code;
                    destination.CusGuid = source.CusGuid;
                    destination.DepotGuid = source.DepotGuid;
                    destination.Description = source.Description;
                    destination.Name = source.Name;
                    destination.Pass = source.Pass;
                    destination.SandoghGuid = source.SandoghGuid;
                    destination.Status = source.Status;
                    destination.AllVisitorAccess = source.AllVisitorAccess;
                    destination.AllSandoghsAccess = source.AllSandoghsAccess;
                    destination.AllDepotsAccess = source.AllDepotsAccess;
                    destination.AllBanksAccess = source.AllBanksAccess;
                    destination.VisitorGuid = source.VisitorGuid;
                    destination.UserAccess = source.UserAccess;
                    destination.UserTime = source.UserTime;
                    destination.DefaultCusGroup = source.DefaultCusGroup;
                    // The reverse of the ToString above: the text column is parsed back into a
                    // UserSettings object.
                    destination.Settings = Json.FromJson<UserSettings>(source.Settings);
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                }
                return destination;
            }

            /// <summary>
            /// Both list overloads pass this mapper and the optional destination list to
            /// MapperUtilities.MapList.
            /// </summary>
            public List<UserAcc> MapList(IEnumerable<UserAccBusiness> source, List<UserAcc> destination = null)
            {
                return MapperUtilities.MapList<UserAccBusiness, UserAcc>(source, this, destination);
            }

            public List<UserAccBusiness> MapList(IEnumerable<UserAcc> source, List<UserAccBusiness> destination = null)
            {
                return MapperUtilities.MapList<UserAcc, UserAccBusiness>(source, this, destination);
            }
        }
        #endregion

        #region Structors
        /// <summary>
        /// Dispose sets this to null, after which MapFromDatabase and MapToDatabase return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public UserAccPersistenceRepository(SQLiteAsyncConnection asyncConnection, PacketParser.Entities.WebContextHolder context) : base(asyncConnection, context)
        {

        }

        /// <summary>
        /// Finds the row whose Code equals userName and whose Pass equals password, both by exact
        /// match. Gives null when no row matches or on any error.
        /// </summary>
        public async Task<UserAccBusiness> GetAsync(string userName, string password)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (var monitor = new PerfMonitor("GetAsync"))
            {
                try
                {
                    var entity = await AsyncConnection.Table<UserAcc>().FirstOrDefaultAsync(x => x.Code == userName && x.Pass == password);
                    if (entity == null)
                    {
                        return null;
                    }
                    // The mapper has already copied UserAccess and parsed Settings. The next lines
                    // parse Settings again and replace UserAccess with the value parsed from
                    // UserAccessStr, a column the mapper never reads.
                    var model = MapFromDatabase.Map(entity);
                    if (model != null)
                    {
                        model.Settings = Json.FromJson<UserSettings>(entity.Settings);
                        model.UserAccess = Json.FromJson<PacketParser.Access.AccessLevel>(entity.UserAccessStr);
                    }
                    return model;
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return null;
                }
            }
        }

        public async Task<UserAccBusiness> GetAsync(Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (var monitor = new PerfMonitor("GetAsync"))
            {
                // Records the last step that finished, and is logged with the exception. For
                // example, "line:2" means the query and Map succeeded and the Settings parse
                // threw.
                int line = 0;
                try
                {
                    var entity = await AsyncConnection.Table<UserAcc>().FirstOrDefaultAsync(x => x.Guid == guid); line = 1;
                    if (entity == null)
                    {
                        return null;
                    }
                    var model = MapFromDatabase.Map(entity); line = 2;
                    if (model != null)
                    {
                        model.Settings = Json.FromJson<UserSettings>(entity.Settings); line = 3;
                        model.UserAccess = Json.FromJson<PacketParser.Access.AccessLevel>(entity.UserAccessStr); line = 4;
                    }
                    return model;
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp, $"line:{line}");
                    return null;
                }
            }
        }

        /// <summary>
        /// Any exception gives null rather than an empty list, so callers must tell the two apart.
        /// </summary>
        public override async Task<List<UserAccBusiness>> GetAllAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (var monitor = new PerfMonitor("GetAllAsync"))
            {
                try
                {
                    var entities = await AsyncConnection.Table<UserAcc>().ToListAsync();
                    var ret = MapFromDatabase.MapList(entities, new List<UserAccBusiness>());
                    // Relies on MapList keeping the order of entities, so ret[i] and entities[i]
                    // are the same record.
                    for (int i = 0; i < entities.Count; i++)
                    {
                        ret[i].Settings = Json.FromJson<UserSettings>(entities[i].Settings);
                        ret[i].UserAccess = Json.FromJson<PacketParser.Access.AccessLevel>(entities[i].UserAccessStr);
                    }
                    return ret;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return null;
                }
            }
        }

        /// <summary>
        /// A null item writes nothing but still returns a success result.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SaveAsync(UserAccBusiness item, short tryCount, string tranName)
        {
            using (var monitor = new PerfMonitor("SaveAsync"))
            {
                try
                {
                    // The disposal check is inside the try, and the catch just below rethrows it,
                    // so it is neither retried nor logged.
                    if (IsDisposed)
                    {
                        throw new ObjectDisposedException("AsyncConnection");
                    }
                    if (item != null)
                    {
                        var temp = MapToDatabase.Map(item);
                        // Null Settings or UserAccess are stored as empty strings rather than
                        // failing the save.
                        temp.Settings = item?.Settings?.ToString() ?? "";
                        temp.UserAccessStr = item?.UserAccess?.ToString() ?? "";
                        // The semaphore is held only around the write and released in the finally
                        // block, so a failing insert does not leave it taken. The release happens
                        // before the outer catch runs, which lets the retry wait on it again.
                        await Locks.DbSemaphore.WaitAsync();
                        try
                        {
                            await AsyncConnection.InsertOrReplaceAsync(temp);
                        }
                        finally
                        {
                            Locks.DbSemaphore.Release();
                        }
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (ObjectDisposedException)
                {
                    throw;
                }
                catch (Exception exp)
                {
                    // Each retry lowers tryCount by one, so tryCount 2 gives up to three attempts
                    // with about one second between them. Only the final failure is logged, tagged
                    // with the item's Guid.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await SaveAsync(item, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(exp, $"Data:{item?.Guid}");
                    return new ReturnedSaveFuncInfo(exp);
                }
            }
        }

        /// <summary>
        /// There is no disposal check here, and the mapping before the try is not guarded. A null
        /// items argument or a null Settings or UserAccess throws straight to the caller, with no
        /// retry.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<UserAccBusiness> items, short tryCount, string tranName)
        {
            var list = items.ToList();
            var temps = MapToDatabase.MapList(list, new List<UserAcc>());
            // Pairs temps[i] with list[i] by index, relying on MapList keeping the order of the
            // input.
            for (int i = 0; i < temps.Count; i++)
            {
                temps[i].Settings = list[i].Settings.ToString();
                temps[i].UserAccessStr = list[i].UserAccess.ToString();
            }
            Exception error = null;
            await Locks.DbSemaphore.WaitAsync();
            try
            {
                // The whole batch is written inside a single RunInSavepointAsync callback, each
                // row inserted or replaced through the tran object it supplies.
                await AsyncConnection.RunInSavepointAsync(tran =>
                {
                    foreach (var item in temps)
                    {
                        tran.InsertOrReplace(item);
                    }
                });
            }
            catch (Exception exp)
            {
                // The error is only captured here so the finally block can release the semaphore
                // first.
                error = exp;
            }
            finally
            {
                Locks.DbSemaphore.Release();
            }
            // The retry runs after the semaphore is released, since it waits on it again.
            if (error != null)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    // The retry re-enumerates the original items and maps them all again, not the
                    // temps already built.
                    return await SaveRangeAsync(items, --tryCount, tranName);
                }
                WebErrorLog.ErrorLogInstance.StartLog(error);
                return new ReturnedSaveFuncInfo(error);
            }
            return new ReturnedSaveFuncInfo();
        }

        /// <summary>
        /// Returns true when no other row (a different Guid) already has this code, so passing the
        /// record's own Guid lets it keep its current code. An error returns false, which reads as
        /// the code being taken.
        /// </summary>
        public async Task<bool> CheckCodeAsync(string code, Guid guid)
        {
            using (var monitor = new PerfMonitor("CheckCodeAsync"))
            {
                try
                {
                    var result = await AsyncConnection.Table<UserAcc>().FirstOrDefaultAsync(x => x.Code == code && x.Guid != guid);
                    if (result == null)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return false;
                }
            }
        }

        public async Task<int> NextCodeAsync()
        {
            using (var monitor = new PerfMonitor("NextCodeAsync"))
            {
                try
                {
                    // Code is text, so the largest is taken by number: "10" comes after "9".
                    var users = await AsyncConnection.Table<UserAcc>().ToListAsync();
                    // An empty table gives 1, and codes "2" and "7" give 8. The catch below
                    // returns 0, a value this line never produces, so a result of 0 signals that
                    // the query failed.
                    return (users.Count == 0 ? 0 : users.Max(p => p.Code.ParseToInt())) + 1;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Same check as CheckCodeAsync, applied to the Name column: true means no other record
        /// uses uName.
        /// </summary>
        public async Task<bool> CheckUserNameAsync(string uName, Guid _guid)
        {
            using (var monitor = new PerfMonitor("CheckUserNameAsync"))
            {
                try
                {
                    var result = await AsyncConnection.Table<UserAcc>().FirstOrDefaultAsync(x => x.Name == uName && x.Guid != _guid);
                    if (result == null)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return false;
                }
            }
        }

        /// <summary>
        /// Finds the first row whose Name matches exactly. Unlike the other GetAsync overloads,
        /// this one does not check IsDisposed.
        /// </summary>
        public async Task<UserAccBusiness> GetAsync(string uName)
        {
            using (var monitor = new PerfMonitor("GetAsync"))
            {
                try
                {
                    var entity = await AsyncConnection.Table<UserAcc>().FirstOrDefaultAsync(x => x.Name == uName);
                    if (entity == null)
                    {
                        return null;
                    }
                    var model = MapFromDatabase.Map(entity);
                    if (model != null)
                    {
                        model.Settings = Json.FromJson<UserSettings>(entity.Settings);
                        model.UserAccess = Json.FromJson<PacketParser.Access.AccessLevel>(entity.UserAccessStr);
                    }
                    return model;
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return null;
                }
            }
        }

        /// <summary>
        /// Reads the row, sets Status and writes the whole row back with InsertOrReplaceAsync,
        /// outside Locks.DbSemaphore. When no row has this guid, item is null, so the assignment
        /// throws and goes through the same retry path as a database error.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            using (var monitor = new PerfMonitor("ChangeStatusAsync"))
            {
                try
                {
                    var item = await AsyncConnection.Table<UserAcc>().FirstOrDefaultAsync(x => x.Guid == guid);
                    item.Status = status;
                    await AsyncConnection.InsertOrReplaceAsync(item);
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception exp)
                {
                    // Each retry lowers tryCount, waits one second and repeats both the read and
                    // the write.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await ChangeStatusAsync(guid, status, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    return new ReturnedSaveFuncInfo(exp);
                }
            }
        }

        /// <summary>
        /// Set only by Dispose and never cleared.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// A second call returns at once. The flag is set before base.Dispose, so the repository
        /// counts as disposed even if base.Dispose throws; that exception is logged, not rethrown.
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
                Mapper = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }

        /// <summary>
        /// Looks a user up by Code only, with no password check. There are three outcomes: null
        /// when no row matches or the thread is aborted, ret holding the model on success, and ret
        /// carrying the exception through AddReturnedValue on any other error.
        /// </summary>
        public async Task<ReturnedSaveFuncInfoWithValue<UserAccBusiness>> GetAsyncByCode(string userName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            var ret = new ReturnedSaveFuncInfoWithValue<UserAccBusiness>();
            using (var monitor = new PerfMonitor("GetAsyncByCode"))
            {
                try
                {
                    var entity = await AsyncConnection.Table<UserAcc>().FirstOrDefaultAsync(x => x.Code == userName);
                    if (entity == null)
                    {
                        return null;
                    }
                    ret.value = MapFromDatabase.Map(entity);
                    if (ret.value != null)
                    {
                        ret.value.Settings = Json.FromJson<UserSettings>(entity.Settings);
                        ret.value.UserAccess = Json.FromJson<PacketParser.Access.AccessLevel>(entity.UserAccessStr);
                    }
                    return ret;
                }
                catch (ThreadAbortException)
                {
                    return null;
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                    ret.AddReturnedValue(exp);
                    return ret;
                }
            }
        }
        #endregion

        #region Maps
        /// <summary>
        /// Both directions return the same Mapper instance, which is null after Dispose.
        /// </summary>
        public override IItemMapper<UserAcc, UserAccBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<UserAccBusiness, UserAcc> MapToDatabase => Mapper;
        #endregion
    }
}
