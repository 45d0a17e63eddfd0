/*
 * Stores and reads CallingLine rows in SQLite through the async connection and hands callers
 * CallingLineBusiness objects. The two GetAsync lookups map their results through MapFromDatabase.
 * MapToDatabase exposes the opposite direction to the base class, and one nested mapper serves
 * both directions by copying the same fields. ChangeStatusAsync reads a row by Guid, sets its
 * Status and writes it back while holding the shared database semaphore, retrying after failures.
 * The lookups log errors and return null instead of throwing. Dispose clears the mapper, so
 * mapping is no longer available afterwards.
 */
using EntityCache.Business.Crm;
using EntityCache.Core.Repository.Accounting.Crm;
using EntityCache.Entities.Crm;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository.Crm
{
    /// <summary>
    /// The base class receives the business and storage types, and this class supplies the mapper
    /// and the line-specific queries.
    /// </summary>
    internal class CallingLinePersistenceRepository : PersistenceRepository<CallingLineBusiness, CallingLine>, ICallingLineRepository
    {
        #region Properties
        /// <summary>
        /// One mapper instance is reused for both directions. Dispose sets it to null, after which
        /// MapFromDatabase and MapToDatabase also return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        #endregion
        #region Constructor
        public CallingLinePersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns an empty ReturnedSaveFuncInfo both on success and when no row has the given
        /// Guid, so a missing row is not reported in the result. Only a failure with no tries left
        /// adds the exception to it, and tranName is only passed along to the retry.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status, short tryCount, string tranName)
        {
            // The disposed check sits outside the try, so it throws to the caller instead of being
            // retried or logged.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (var m = new PerfMonitor(nameof(ChangeStatusAsync)))
            {
                var ret = new ReturnedSaveFuncInfo();
                try
                {
                    // The row is read before the semaphore is taken, and only the status change
                    // and the write run while holding it.
                    var temp = await AsyncConnection.Table<CallingLine>().FirstOrDefaultAsync(x => x.Guid == guid);
                    if (temp != null)
                    {
                        try
                        {
                            await Locks.DbSemaphore.WaitAsync();
                            temp.Status = status;
                            // The whole object read above is written back, so every column keeps
                            // the value just read except Status.
                            await AsyncConnection.InsertOrReplaceAsync(temp);
                            // Returning here still runs the finally, so the semaphore is released
                            // before the result reaches the caller.
                            return ret;
                        }
                        finally
                        {
                            Locks.DbSemaphore.Release();
                        }

                    }
                }
                catch (Exception ex)
                {
                    // On failure it waits one second and calls itself with one fewer try, so
                    // tryCount 3 allows up to four attempts. The retry's result is returned, and
                    // the exception is logged and added to ret only when no tries remain.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await ChangeStatusAsync(guid, status, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }
                return ret;
            }
        }
        /// <summary>
        /// Finds a line by the combination of computer name, device number and line number. It
        /// returns null when nothing matches or on any error, which is logged.
        /// </summary>
        public async Task<CallingLineBusiness> GetAsync(string ComputerName, short DeviceNumber, short LineNumber)
        {
            try
            {
                // Unlike ChangeStatusAsync, this check is inside the try, so a disposed repository
                // logs the exception and returns null instead of throwing.
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                var e = await AsyncConnection.Table<CallingLine>().FirstOrDefaultAsync(q => q.ComputerName == ComputerName
                && q.DeviceNumber == DeviceNumber
                && q.LineNumber == LineNumber);
                if (e != null)
                    return MapFromDatabase.Map(e);
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        /// <summary>
        /// Looks up a line by its Number field. The query has no ordering, so if several rows share
        /// a number, which one comes back is not fixed here.
        /// </summary>
        public async Task<CallingLineBusiness> GetAsync(string number)
        {
            try
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                var e = await AsyncConnection.Table<CallingLine>().FirstOrDefaultAsync(q => q.Number == number);
                if (e != null)
                    return MapFromDatabase.Map(e);
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        #endregion
        #region IDisposible
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// IsDisposed is set first so repeated calls return at once. Errors from the base Dispose
        /// are logged and not rethrown.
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
        #region Mapping
        /// <summary>
        /// Both properties return the same mapper object, which implements both IItemMapper
        /// interfaces.
        /// </summary>
        public override IItemMapper<CallingLine, CallingLineBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<CallingLineBusiness, CallingLine> MapToDatabase => Mapper;
        #endregion
        #region Mapper
        private class mapper : IItemMapper<CallingLineBusiness, CallingLine>, IItemMapper<CallingLine, CallingLineBusiness>
        {
            #region To CallingLine
            /// <summary>
            /// A null source yields null even when a destination was passed in. A given destination
            /// is filled in place; otherwise a new CallingLine is created.
            /// </summary>
            public CallingLine Map(CallingLineBusiness source, CallingLine destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new CallingLine();

                    destination.Guid = source.Guid;
                    destination.ComputerName = source.ComputerName;
                    destination.DeviceNumber = source.DeviceNumber;
                    destination.LineNumber = source.LineNumber;
                    destination.Number = source.Number;
                    destination.IsCo = source.IsCo;
                    destination.CashierGuid = source.CashierGuid;
                    destination.Status = source.Status;
                    destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    // An exception while copying is logged, and the partly filled destination is
                    // still returned.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            #endregion
            #region To CallingLineBusiness
            /// <summary>
            /// Mirrors the method above, copying the same nine fields from the stored row into a
            /// CallingLineBusiness.
            /// </summary>
            public CallingLineBusiness Map(CallingLine source, CallingLineBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new CallingLineBusiness();

                    destination.Guid = source.Guid;
                    destination.ComputerName = source.ComputerName;
                    destination.DeviceNumber = source.DeviceNumber;
                    destination.LineNumber = source.LineNumber;
                    destination.Number = source.Number;
                    destination.IsCo = source.IsCo;
                    destination.CashierGuid = source.CashierGuid;
                    destination.Status = source.Status;
                    destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            #endregion
            #region MapList
            /// <summary>
            /// Both list overloads pass this mapper to MapperUtilities.MapList, and the compiler
            /// picks the overload by the element type of source.
            /// </summary>
            public List<CallingLine> MapList(IEnumerable<CallingLineBusiness> source, List<CallingLine> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<CallingLineBusiness> MapList(IEnumerable<CallingLine> source, List<CallingLineBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            #endregion
        }
        #endregion
    }
}
