/*
 * Reads, saves, deletes and renumbers vouchers (Sanad rows) and their detail rows (Sanad_Det) in a
 * SQLite database through the async sqlite-net API. Reads map a Sanad row to a SanadBusiness and
 * then attach its detail rows, which come from a Sanad_DetPersistanceRepository built on the same
 * connection and context. Writes that change several rows take Locks.DbSemaphore first and release
 * it in a finally block, so other writers that use the same semaphore don't interleave with them.
 * Most methods check IsDisposed first, and Dispose sets it. Most failures are logged through
 * WebErrorLog and then become null, 0, false, a default status or a ReturnedSaveFuncInfo that
 * carries the exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using SQLite;
using EntityCache.Core;
using EntityCache.Business;
using EntityCache.Entities;
using EntityCache.Core.Repository;
using PacketParser.Mapping;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using EntityCache.Business.Accounting;

namespace EntityCache.Persistence.Repository
{
    internal partial class SanadPersistanceRepository: PersistenceRepository<SanadBusiness, Sanad>, ISanadRepository
    {
        #region Constructor and Fields

        /// <summary>
        /// Holds the same connection that was passed to the base constructor. GetBySanadNoAsync
        /// reads through this field, while the other methods use the inherited AsyncConnection.
        /// </summary>
        private SQLiteAsyncConnection connectionAync;
        /// <summary>
        /// Detail-row repository built on the same connection and context. Voucher reads fill their
        /// detail lists from it, and saves and removes clear or rewrite the detail rows through it.
        /// </summary>
        private Sanad_DetPersistanceRepository detRepo;

        /// <summary>
        /// One mapper instance serves both directions, because MapFromDatabase and MapToDatabase
        /// both return it. Dispose sets it to null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public SanadPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            connectionAync = asyncConnection;
            detRepo = new Sanad_DetPersistanceRepository(asyncConnection, context);
        }
        #endregion


        public async Task<SanadBusiness> GetAsync(int SanadNO)
        {
            #region Param & Validate

            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            #endregion

            using (var monitor = new PacketParser.Entities.PerfMonitor() )
            {
                try
                {
                    // Finds the first voucher with this number. The mapped result then needs its
                    // Guid, because detail rows are fetched by master Guid and not by number.
                    Sanad sanad = await AsyncConnection.Table<Sanad>().Where(p => p.SanadNo == SanadNO)?.FirstOrDefaultAsync();

                    var ret = MapFromDatabase.Map(sanad);

                    //رویه دریافت سند بایستی آبجکتهای مالی را هم برگرداند
                    var list = await detRepo.GetAllAsync(ret.Guid);
                    // Attaches the detail rows so that callers get the whole voucher and not just
                    // its header.
                    ret.AddRangeToListSanad(list);

                    return ret;
                }
                catch (Exception ex)
                {
                    // Any exception, including one thrown while loading details, is logged and
                    // turned into a null result.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    return null;
                }
            }
        }

        public async Task<SanadBusiness> GetAsync(Guid guid)
        {
            #region Param & Validate

            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            #endregion


            using (var monitor = new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    // Looks the voucher up by its Guid. With no match, sanad is null and Map
                    // returns null.
                    Sanad sanad = await AsyncConnection.Table<Sanad>().FirstOrDefaultAsync(p => p.Guid == guid);

                    SanadBusiness ret = MapFromDatabase.Map(sanad);

                    //رویه دریافت سند بایستی آبجکتهای مالی را هم برگرداند
                    if (ret != null)
                    {
                        // Loading details is skipped when nothing was found, so a missing Guid
                        // gives null and no exception. The details are fetched by the Guid that
                        // was passed in, which equals ret.Guid here.
                        var list = await detRepo.GetAllAsync(guid);
                        ret.AddRangeToListSanad(list);
                    }

                    return ret;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    return null;
                }
            }
        }


        public async Task<SanadBusiness> GetBySanadNoAsync(int sanadno)
        {
            #region Param & Validate
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            #endregion

            using (var monitor = new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    // Does the same lookup as GetAsync(int), but reads through connectionAync.
                    Sanad sanad = await connectionAync.Table<Sanad>().Where(p => p.SanadNo == sanadno)?.FirstOrDefaultAsync();
                    SanadBusiness ret = MapFromDatabase.Map(sanad);

                    //رویه دریافت سند بایستی آبجکتهای مالی را هم برگرداند
                    var list = await detRepo.GetAllAsync(ret.Guid);
                    ret.AddRangeToListSanad(list);

                    return ret;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    return null;
                }
            }
        }

        public async Task<SanadSt>GetSanadStBySanadNoAsync(int SanadNO)
        {
            #region Param & Validate
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            #endregion

            using (var monitor = new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    // Only the status is needed, so no detail rows are loaded.
                    var S = await AsyncConnection
                             .Table<Sanad>()
                             .FirstOrDefaultAsync(p => p.SanadNo == SanadNO);
                    // A missing voucher and a failed query both give default(SanadSt), so callers
                    // can't tell them apart from a stored default status.
                    return S?.SanadSt ?? default(SanadSt);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    return default(SanadSt);
                }
            }
        }

        public async Task<ReturnedSaveFuncInfo> SaveAsync(SanadBusiness item, short tryCount, string tranName)
        {
            #region Param & Validate

            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            #endregion

            using (var monitor = new PacketParser.Entities.PerfMonitor())
            { 
                try
                {
                    // Fills in the Guid before mapping, so the master row and its detail rows
                    // share the new key. A retry reuses the Guid assigned on the first attempt.
                    if (item.Guid == Guid.Empty)
                        item.Guid = Guid.NewGuid();

                    Sanad entity = MapToDatabase.Map(item);
                    try
                    {
                        // The lock covers the master write and both detail steps, so other code
                        // waiting on this semaphore never sees the header saved without its rows.
                        await Locks.DbSemaphore.WaitAsync();

                        // InsertOrReplace updates an existing voucher in place and inserts a new
                        // one.
                        await AsyncConnection.InsertOrReplaceAsync(entity);
                        // Every stored detail row of this voucher is deleted first and the current
                        // list is written afresh, so rows removed from ListSanad_Det don't linger.
                        // The same tryCount and transaction name are passed down.
                        await detRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        await detRepo.SaveAsync(item.ListSanad_Det.ToList(), item.Guid, tryCount, tranName);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    // Save Seccessfully
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    // The catch sits outside the inner finally, so the semaphore is released
                    // before the one-second wait. With tryCount 2 there are up to three attempts
                    // in all. Only the last failure is logged and returned.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // The pre-decrement passes the reduced count to the next attempt, for
                        // example 2 then 1 then 0.
                        return await SaveAsync(item, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        public async Task<int> NextIdAsync()
        {
            #region Param & Validate

            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            #endregion

            using (var monitor = new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    // Loads every voucher row and takes the maximum in memory.
                    var v = await AsyncConnection.Table<Sanad>()?.ToListAsync();
                    // Casting to int? lets Max return null on an empty table instead of throwing.
                    // Existing numbers 3 and 7 give 8, and an empty table gives 1.
                    var res = v.Max(p => (int?)p.SanadNo);
                    return (res ?? 0) + 1;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Returns 0 on failure. A real next number is always at least 1, so 0 only
                    // ever marks an error.
                    return 0;
                }
            }
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid item, short tryCount, string tranName)
        {
            #region Param & Validate

            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            #endregion

            using (var monitor = new PacketParser.Entities.PerfMonitor())
            {

                // SqLite seem's to delete child's first
                try
                {
                    // Holds the semaphore across both deletes, so the voucher and its rows
                    // disappear together as far as other waiters are concerned.
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        // Detail rows go first, so the voucher row is never gone while its details
                        // are still stored.
                        await detRepo.RemoveAsync(item, tryCount, tranName);
                        await AsyncConnection.Table<Sanad>().DeleteAsync(p => p.Guid == item);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }


                    // Delete Successfully
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    // Retries in the same way as SaveAsync: the lock is released, one second
                    // passes, and the call repeats with one fewer try left.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await RemoveAsync(item, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        public async Task<int> GetSanadNoByGuidAsync(Guid Guid)
        {
            #region Param & Validate
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            #endregion

            using (var monitor = new PacketParser.Entities.PerfMonitor())
            {
                try
                {
                    // Fetches the whole row even though only SanadNo is returned. Any exception
                    // here is logged and gives 0.
                    var SanadNO = await AsyncConnection.Table<Sanad>().Where(p => p.Guid == Guid)?.FirstOrDefaultAsync();

                    return SanadNO.SanadNo;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return 0;
                }
            }
        }

        public Task<SanadBusiness> GetFromDbAsync(Guid guid)
        {
            #region Param & Validate

            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            #endregion

            // Delegates to GetAsync(Guid), so the result also carries its detail rows.
            return GetAsync(guid);
        }

        public async Task<SanadSt> GetSanadStByGuidTypeAsync(Guid SanadGuid, PacketParser.Entities.Document SanadType)
        {
            #region
            // Goes through the detail table to find the owning voucher. Null from that lookup
            // becomes the default status.
            var list = await GetAsync(SanadGuid, SanadType, false);
            return list?.SanadSt ?? default(SanadSt);
            #endregion
        }

        public async Task<SanadBusiness> GetAsync(Guid SanadGuid, PacketParser.Entities.Document SanadType, bool LoadDets)
        {
            #region Param & Validate
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            #endregion

            // Looks for the first detail row that refers to the given source object with this
            // document type. Both sides are compared as ints, so the two enum types only have to
            // agree on their numeric values.
            var s =await AsyncConnection
                .Table<Sanad_Det>()
                .FirstOrDefaultAsync(p => (p.AsGuid == SanadGuid) && ((int)p.AsType == (int)SanadType));
            
            // With no matching detail row, Guid.Empty is looked up. SaveAsync never stores a
            // voucher under Guid.Empty, so for vouchers saved through it this finds nothing.
            return await GetAsync(s?.MasterGuid ?? Guid.Empty);
        }

        public async Task<SanadBusiness> GetFromDbAsync(Guid sanadGuid, Document sanadType)
        {
            return null;
        }


        /// <summary>
        /// True if object disposed of. Otherwise, False.
        /// </summary>
        public bool IsDisposed { get; private set; }

        #region IDisposable Interface Implementation

        /// <summary>
        /// Must dispose all members
        /// </summary>
        public override void Dispose()
        {
            try
            {
                // Makes Dispose idempotent: a second call returns at once.
                if (IsDisposed == true)
                    return;

                // Set before anything else is released, so the IsDisposed checks in the methods
                // trip from this point on.
                IsDisposed = true;

                this.Mapper = null;
                // perform resources dispose
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Errors during disposal are logged and not rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override IItemMapper<Sanad, SanadBusiness> MapFromDatabase => Mapper;

        public override IItemMapper<SanadBusiness, Sanad> MapToDatabase => Mapper;



        /// <summary>
        /// To solve the conflict between Add method and mapper class even in different classes
        /// </summary>
        private class mapper : IItemMapper<SanadBusiness, Sanad>, IItemMapper<Sanad, SanadBusiness>
        {
            #region Business -> Entity 

            /// <summary>
            /// Copies the header fields onto a new or supplied Sanad. Details aren't part of the
            /// row; SaveAsync writes them separately through detRepo.
            /// </summary>
            public Sanad Map(SanadBusiness source, Sanad destination = null)
            {
                try
                {
                    // A null source gives null, even when a destination was supplied.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    if (destination == null)
                    {
                        destination = new Sanad();
                    }
                    destination.Sum = source.Sum;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DateM = source.DateM;
                    destination.Description = source.Description;
                    destination.SanadNo = source.SanadNo;
                    destination.SanadSt = source.SanadSt;
                    destination.UserGuid = source.UserGuid;
                    destination.IsTemp = source.IsTemp;
                }
                catch (Exception ex)
                {
                    // If an assignment throws, the partly filled destination is still returned
                    // after logging.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public List<Sanad> MapList(IEnumerable<SanadBusiness> source, List<Sanad> destination = null)
            {
                // Maps a sequence by calling this mapper on each element, into the given list or a
                // new one.
                return MapperUtilities.MapList(source, this, destination);
            }

            #endregion
            #region Entity -> Business 


            /// <summary>
            /// Builds a SanadBusiness from a row. Its detail list isn't filled here; the GetAsync
            /// methods add it with AddRangeToListSanad.
            /// </summary>
            public SanadBusiness Map(Sanad source, SanadBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    if (destination == null)
                    {
                        destination = new SanadBusiness();
                    }
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.DateM = source.DateM;
                    destination.Description = source.Description;
                    destination.SanadNo = source.SanadNo;
                    destination.SanadSt = source.SanadSt;
                    destination.UserGuid = source.UserGuid;
                    destination.IsTemp = source.IsTemp;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            /// <summary>
            /// The list form of the entity-to-business map, built on the same helper.
            /// </summary>
            public List<SanadBusiness> MapList(IEnumerable<Sanad> source, List<SanadBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            #endregion
        }
        #endregion

        public async System.Threading.Tasks.Task<bool> ChangeSanadStAsync(string SanadNOs, SanadSt ST, short tryCount, string tranName)
        {
            // The numbers come joined by commas; all of them get the same status.
            var numbers = (SanadNOs ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            // The semaphore is taken after the numbers are parsed, so a parse error is thrown
            // before the lock is held.
            await Locks.DbSemaphore.WaitAsync();
            try
            {
                // Numbers that match no voucher are ignored. The method still returns true when
                // nothing matched.
                foreach (var sanad in await AsyncConnection.Table<Sanad>().Where(x => numbers.Contains(x.SanadNo)).ToListAsync())
                {
                    sanad.SanadSt = ST;
                    // Every matched voucher gets the same status and the same fresh Modified time,
                    // and each row is updated on its own.
                    sanad.Modified = DateTime.Now;
                    await AsyncConnection.UpdateAsync(sanad);
                }
                return true;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return false;
            }
            finally
            {
                Locks.DbSemaphore.Release();
            }
        }

        public async System.Threading.Tasks.Task<bool> IsVSanadDetailAsync(int SanadNo)
        {
            // True when at least one detail row carries this voucher number.
            return await AsyncConnection.Table<Sanad_Det>().Where(x => x.SanadNo == SanadNo).CountAsync() > 0;
        }

        public async System.Threading.Tasks.Task<bool> SanadSortAsync()
        {
            // Vouchers are numbered 1, 2, ... by date, and their rows follow the new numbers.
            await Locks.DbSemaphore.WaitAsync();
            try
            {
                var no = 0;
                // All vouchers are loaded and sorted in memory. Vouchers with the same DateM keep
                // the order of their old numbers.
                foreach (var sanad in (await AsyncConnection.Table<Sanad>().ToListAsync()).OrderBy(x => x.DateM).ThenBy(x => x.SanadNo))
                {
                    no++;
                    // Vouchers already at their target number are left alone. For dates d1<d2<d3
                    // holding numbers 5, 2 and 3, the first becomes 1, the second becomes 2 and
                    // the third keeps 3, so only the first voucher and its rows are written.
                    if (sanad.SanadNo == no)
                        continue;
                    // Each detail row belonging to the voucher is renumbered before the voucher
                    // itself, so details and header end up with the same new number.
                    foreach (var det in await AsyncConnection.Table<Sanad_Det>().Where(x => x.MasterSanad == sanad.Guid).ToListAsync())
                    {
                        det.SanadNo = no;
                        await AsyncConnection.UpdateAsync(det);
                    }
                    sanad.SanadNo = no;
                    await AsyncConnection.UpdateAsync(sanad);
                }
                return true;
            }
            catch (Exception e)
            {
                // An exception ends the pass at once. Rows written before it keep their new
                // numbers, and false is returned.
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return false;
            }
            finally
            {
                Locks.DbSemaphore.Release();
            }
        }

        /// <summary>
        /// Not written yet: nothing in the app reaches this accounting query on the phone, so it
        /// throws NotSupportedException rather than answer wrongly.
        /// </summary>
        public System.Threading.Tasks.Task<int> UpdateVSanadDetailAsync(short Mode, int ID, int SanadNO, int OLDSanadNO, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Not written yet: nothing in the app reaches this accounting query on the phone, so it
        /// throws NotSupportedException rather than answer wrongly.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SanadReportBusiness>> GetAllAsync(long number_1, long number_2, string numbers, decimal sum1, decimal sum2, Guid userGuid, DateTime date1, DateTime date2, short sanadST, string description, decimal debit_Min, decimal debit_Max, decimal credit_Min, decimal credit_Max, string rowDescription, Guid tafsilGuid, Guid moeinGuid, long tafsilCode1, long tafsilCode2, long moeinCode1, long moeinCode2)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Not written yet: nothing in the app reaches this accounting query on the phone, so it
        /// throws NotSupportedException rather than answer wrongly.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SanadDetReportBusiness>> GetAllRoznameSanadDetAsync(DateTime date1, DateTime date2)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Not written yet: nothing in the app reaches this accounting query on the phone, so it
        /// throws NotSupportedException rather than answer wrongly.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SanadDetRoznameKolBusiness>> GetAllSanadDetRoznameKolAsync(DateTime date1, DateTime date2)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Not written yet: nothing in the app reaches this accounting query on the phone, so it
        /// throws NotSupportedException rather than answer wrongly.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SanadDetReportBusiness>> GetMoein2TafsilsRptAsync(DateTime date1, DateTime date2, Guid moeinGuid)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Not written yet: nothing in the app reaches this accounting query on the phone, so it
        /// throws NotSupportedException rather than answer wrongly.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SanadDetReportBusiness>> GetTafsil2MoeinsRptAsync(DateTime date1, DateTime date2, Guid tafsilGuid)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Not written yet: nothing in the app reaches this accounting query on the phone, so it
        /// throws NotSupportedException rather than answer wrongly.
        /// </summary>
        public System.Threading.Tasks.Task<System.Collections.Generic.List<SanadDetRoznameKolBusiness>> GetTestTarazNameAsync(DateTime date)
        {
            throw new System.NotSupportedException();
        }
    }
}
