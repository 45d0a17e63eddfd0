/*
 * Queries and deletes Sanad_Det rows in SQLite and maps them to and from Sanad_DetBusiness through
 * one nested mapper that serves both directions. The two GetAllAsync overloads filter the table,
 * by SanadNo or by four columns together, and map the resulting list. A caught exception makes
 * them return null. The two delete methods hold Locks.DbSemaphore only around the delete itself
 * and release it before any retry. They report failure through ReturnedSaveFuncInfo instead of
 * throwing. Dispose drops the mapper, which is why the query and delete methods check IsDisposed
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;

namespace EntityCache.Persistence.Repository
{
    /// <summary>
    /// Repository for voucher detail lines, stored in the Sanad_Det table.
    /// </summary>
    class Sanad_DetPersistanceRepository : PersistenceMasterRepository<Sanad_DetBusiness, Sanad_Det>,
        ISanad_DetRepository
    {
        SQLiteAsyncConnection connectionAync;
        #region Properties

        /// <summary>
        /// Returned by both mapper properties. Dispose sets it to null.
        /// </summary>
        mapper Mapper { get; set; } = new mapper();



        #endregion


        #region Constructors

        public Sanad_DetPersistanceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) :
            base(asyncConnection, context)
        {
            this.connectionAync = asyncConnection;
        }
        /// <summary>
        /// Filters on SanadNo alone, so detail rows under different masters that share this number
        /// all come back together. Null is returned after a caught exception.
        /// </summary>
        public async Task<List< Sanad_DetBusiness>> GetAllAsync(int SanadNo)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);


            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {
                try

                {
                    var sanadlist = await AsyncConnection.Table<Sanad_Det>().Where(p => p.SanadNo ==
                    SanadNo)
                        .ToListAsync();
                    return MapFromDatabase.MapList(sanadlist);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return null;
            }

        }

        /// <summary>
        /// All four conditions must hold at once. AsType and SanadType are both cast to int, so the
        /// comparison is between their numeric values.
        /// </summary>
        public async Task<List<Sanad_DetBusiness>> GetAllAsync(Guid SanadGuid, Document SanadType, Guid MoeinGuid, Guid TafsilGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);


            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))

            {
                try
                {
                    var msgList = await AsyncConnection.Table<Sanad_Det>().Where(p =>
                    p.MasterGuid == SanadGuid && (int)p.AsType == (int)SanadType && p.MoeinGuid == MoeinGuid
                    && p.TafsilGuid == TafsilGuid)
                        .ToListAsync();
                    return MapFromDatabase.MapList(msgList);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return null;
            }
        }

        /// <summary>
        /// Removes every detail line of the voucher whose number is SanadNo and whose Guid is item.
        /// tranName is only passed on to the retry call. The result carries any exception that was
        /// caught, so an empty result means no exception was recorded.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DeleteBySanadNoAsync(int SanadNo, Guid item, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(DeleteBySanadNoAsync)))
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    // The inner try/finally releases the semaphore before the outer catch runs.
                    // The one-second delay and the recursive retry therefore happen without the
                    // lock held, and the retry can acquire it again.
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        // Both SanadNo and MasterGuid must match, so rows with the same number
                        // under another master are kept. The deleted-row count is not checked, so
                        // a delete that matches nothing still yields an empty result.
                        await AsyncConnection.Table<Sanad_Det>().DeleteAsync(x => x.SanadNo == SanadNo && x.MasterGuid == item);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                }

                catch (Exception ex)
                {
                    // Each retry waits one second and decrements tryCount. For example, tryCount 2
                    // allows at most three attempts. A tryCount of zero or less means no retry.
                    // The retry's own result is returned.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // Each recursive attempt opens its own PerfMonitor, nested inside this
                        // call's monitor, which stays open until the retry chain finishes.
                        return await DeleteBySanadNoAsync(SanadNo, item, --tryCount, tranName);
                    }

                    // Runs only when no retry is left.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);

                    // The exception is not rethrown, so this entry is the caller's only sign of
                    // failure.
                    ret.AddReturnedValue(ex);

                }



                return ret;
            }
        }
        /// <summary>
        /// Same lock and retry rules as DeleteBySanadNoAsync: the row whose Guid matches item is
        /// removed, with up to tryCount further attempts one second apart.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DeleteByGuIdAsync(Guid item, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(DeleteByGuIdAsync)))
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        // Matches the row's own Guid column, whereas DeleteBySanadNoAsync matches
                        // MasterGuid and SanadNo.
                        await AsyncConnection.Table<Sanad_Det>().DeleteAsync(x => x.Guid == item);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                }

                catch (Exception ex)
                {
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // The finally above has already released the semaphore, so this nested
                        // call can wait for it again. For example, with tryCount 1 and two
                        // failures, the second call logs and returns the exception.
                        return await DeleteByGuIdAsync(item, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);

                    ret.AddReturnedValue(ex);

                }


                return ret;
            }

        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// IsDisposed is raised before base.Dispose, so a repeated call returns early even if the
        /// base threw the first time. Exceptions go to WebErrorLog and are not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #endregion

        /// <summary>
        /// The same mapper object serves both directions, and the source type decides which Map
        /// overload runs.
        /// </summary>
        public override IItemMapper<Sanad_Det, Sanad_DetBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<Sanad_DetBusiness, Sanad_Det> MapToDatabase => Mapper;

        internal class mapper : IItemMapper<Sanad_DetBusiness, Sanad_Det>, IItemMapper<Sanad_Det, Sanad_DetBusiness>
        {
            /// <summary>
            /// A null source returns null and leaves any given destination unchanged. A supplied
            /// destination is filled in place and returned; otherwise a new Sanad_Det is created.
            /// </summary>
            public Sanad_Det Map(Sanad_DetBusiness source, Sanad_Det destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination == null ? new Sanad_Det() : destination;

                    // All fifteen columns are copied, including SanadNo, MasterGuid and AsType,
                    // which the query and delete filters read.
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.Debit = source.Debit;
                    destination.Credit = source.Credit;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.Qt = source.Qt;
                    destination.Description = source.Description;
                    destination.MasterGuid = source.MasterGuid;
                    destination.AsType = source.AsType;
                    destination.AsGuid = source.AsGuid;
                    destination.SanadNo = source.SanadNo;
                    destination.MasterSanad = source.MasterSanad;
                    destination.MasterType = source.MasterType;


                }
                catch (Exception ex)
                {
                    // On a throwing setter, destination is returned holding only the fields copied
                    // before the throw.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);

                }

                return destination;


            }
            /// <summary>
            /// Reverse direction, with the same null, in-place and partial-fill rules, into
            /// Sanad_DetBusiness.
            /// </summary>
            public Sanad_DetBusiness Map(Sanad_Det source, Sanad_DetBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination == null ? new Sanad_DetBusiness() : destination;

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.MoeinGuid = source.MoeinGuid;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.Debit = source.Debit;
                    destination.Credit = source.Credit;
                    destination.DecimalGuid = source.DecimalGuid;
                    destination.Qt = source.Qt;
                    destination.Description = source.Description;
                    destination.MasterGuid = source.MasterGuid;
                    destination.AsType = source.AsType;
                    destination.AsGuid = source.AsGuid;
                    destination.SanadNo = source.SanadNo;
                    destination.MasterSanad = source.MasterSanad;
                    destination.MasterType = source.MasterType;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Passes this mapper to MapperUtilities.MapList. The element type of source picks the
            /// overload.
            /// </summary>
            public List<Sanad_Det> MapList(IEnumerable<Sanad_DetBusiness> source, List<Sanad_Det> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<Sanad_DetBusiness> MapList(IEnumerable<Sanad_Det> source, List<Sanad_DetBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        /// <summary>
        /// Not written yet: nothing in the app reaches this accounting query on the phone, so it
        /// throws NotSupportedException rather than answer wrongly.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SaveListToSanadDetAsync(int sanadNo, PacketParser.Entities.Document type, System.Collections.Generic.List<Sanad_DetBusiness> items, Guid masterGuid, Guid userGuid, short tryCount, string tranName)
        {
            // The method is not async, so the exception surfaces at the call itself rather than
            // inside a returned task.
            throw new System.NotSupportedException();
        }
    }
}
