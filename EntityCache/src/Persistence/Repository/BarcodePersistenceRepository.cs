/*
 * Stores and looks up barcode rows in a SQLite database through the base repository's async
 * connection, and converts between the Barcode table entity and BarcodeBusiness with a private
 * two-way mapper. The delete methods take turns on the shared Locks.DbSemaphore and check
 * cancellation only once they hold it. A failed delete is retried after a one-second pause until
 * tryCount runs out; the last exception is then logged and returned inside a ReturnedSaveFuncInfo.
 * The read methods do not take the semaphore and return null when an exception escapes them. Each
 * query and delete method throws ObjectDisposedException once Dispose has run.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    class BarcodePersistenceRepository : PersistenceNoGuidRepository<BarcodeBusiness, Barcode>, IBarcodeRepository
    {
        #region Ctor
        public BarcodePersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {

        }
        #endregion

        #region Props

        /// <summary>
        /// A single mapper instance serves both mapping directions. Dispose sets it to null, after
        /// which MapFromDatabase and MapToDatabase return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        #endregion
        #region Methods
        /// <summary>
        /// Wraps the Guid overload of RemoveAsync, which reports its own failures, and nests that
        /// result inside a fresh ReturnedSaveFuncInfo. The catch here only sees exceptions that
        /// escape that call, such as an ObjectDisposedException thrown during one of its retries.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsyncByPrdGuid(Guid prdGuid, short tryCount, string tranName, System.Threading.CancellationToken token)
        {
            if (IsDisposed)
            {
                // This check sits outside the try, so the exception reaches the caller instead of
                // being stored in the result.
                throw new ObjectDisposedException(GetType().Name);
            }
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
                ret.AddReturnedValue(await RemoveAsync(prdGuid, tryCount, tranName, token));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(string barCode, short tryCount, string tranName, System.Threading.CancellationToken token)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Each retry is a recursive call made inside this block, so a retried call runs its
            // own monitor nested inside the outer one.
            using (PerfMonitor monitor = new PerfMonitor(nameof(RemoveAsync)))
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    // The wait is not given the token, so a cancelled caller still waits its turn.
                    // Cancellation is noticed only after the semaphore is held.
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        if (token.IsCancellationRequested)
                        {
                            // This early return still passes through the finally below, so the
                            // semaphore is released on the cancelled path as well.
                            return ret.AddErrorTokenIsCancelled();
                        }
                        // Deletes every row whose BarCode equals the argument. A value that
                        // matches no row is not treated as an error.
                        await AsyncConnection.Table<Barcode>().DeleteAsync(x => x.BarCode == barCode);


                    }
                    finally
                    {
                        // This runs before the outer catch, so the pause and the retry happen
                        // without holding the semaphore. Otherwise the pause would block every
                        // other call that waits on it.
                        Locks.DbSemaphore.Release();
                    }
                    // On success the method returns a fresh result rather than ret, which holds
                    // nothing at this point.
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    // tryCount counts retries, not attempts. With tryCount 2, a delete that keeps
                    // failing runs three times with two one-second pauses, and only the last
                    // exception is logged.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        // The retry checks IsDisposed again. An ObjectDisposedException it throws
                        // is not caught here and goes on to the caller.
                        return await RemoveAsync(barCode, --tryCount, tranName, token);
                    }
                    else
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        ret.AddReturnedValue(ex);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Same flow as the string overload, but it removes every barcode of one product, matched
        /// on PrdGuid.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid prdGuid, short tryCount, string tranName, System.Threading.CancellationToken token)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (PerfMonitor monitor = new PerfMonitor(nameof(RemoveAsync)))
            {
                ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
                try
                {
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        if (token.IsCancellationRequested)
                        {
                            return ret.AddErrorTokenIsCancelled();
                        }
                        await AsyncConnection.Table<Barcode>().DeleteAsync(x => x.PrdGuid == prdGuid);


                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await RemoveAsync(prdGuid, --tryCount, tranName, token);
                    }
                    else
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        ret.AddReturnedValue(ex);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Deletes the barcodes of all listed products in one call whose predicate uses Contains on
        /// the list. Unlike the single-key overloads, success falls through to return the same
        /// empty ret.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveRangeAsync(List<Guid> prdGuid, short tryCount, string tranName, System.Threading.CancellationToken token)
        {
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (PerfMonitor monitor = new PerfMonitor(nameof(RemoveRangeAsync)))
            {
                try
                {
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        if (token.IsCancellationRequested)
                        {
                            return ret.AddErrorTokenIsCancelled();
                        }
                        await AsyncConnection.Table<Barcode>().DeleteAsync(x => prdGuid.Contains(x.PrdGuid));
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
                        // Same retry rule as RemoveAsync: while tryCount is above zero, each
                        // failure waits one second and calls again with one fewer.
                        return await RemoveRangeAsync(prdGuid, --tryCount, tranName, token);
                    }
                    else
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        ret.AddReturnedValue(ex);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the mapped barcodes of the listed products. Null comes back only when an
        /// exception escapes the query or the mapping, so callers can tell a failure from an empty
        /// match.
        /// </summary>
        public async Task<List<BarcodeBusiness>> GetByPrdGuidAsync(List<Guid> prdGuid, System.Threading.CancellationToken toekn)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (PerfMonitor monitor = new PerfMonitor(nameof(GetByPrdGuidAsync)))
            {
                // Records the last step reached: 1 for the query, 2 for the mapping. The log entry
                // shows it next to the connection and disposal state, so it tells where a failure
                // happened.
                int line = 0;
                try
                {
                    line = 1;
                    var X = await AsyncConnection.Table<Barcode>().Where(x => prdGuid.Contains(x.PrdGuid))?.ToListAsync();
                    line = 2;
                    return MapFromDatabase.MapList(X, new List<BarcodeBusiness>());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//AsyncConnection is null:{AsyncConnection == null}//isDisposed:{IsDisposed}");
                }
                return null;
            }
        }
        /// <summary>
        /// Looks up one barcode by its exact text. Null comes back when no row matches, because Map
        /// returns null for a null source. It also comes back when the lookup throws, and that
        /// exception is only logged.
        /// </summary>
        public async Task<BarcodeBusiness> GetAsync(string barcode, System.Threading.CancellationToken toekn)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (PerfMonitor monitor = new PerfMonitor(nameof(GetAsync)))
            {
                try
                {
                    var X = await AsyncConnection?.Table<Barcode>()?.Where(x => x.BarCode == barcode)?.FirstOrDefaultAsync();
                    return MapFromDatabase.Map(X, null);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return null;
            }
        }
        #endregion

        #region DisposingMethod
        /// <summary>
        /// Set once by Dispose and checked at the start of each query and delete method.
        /// </summary>
        public bool IsDisposed { get; private set; } = false;
        /// <summary>
        /// Runs its cleanup only once, because the flag is set before the cleanup and a second call
        /// returns at once. An exception from base.Dispose is logged and swallowed, and IsDisposed
        /// stays true.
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
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
        #region MAppers
        /// <summary>
        /// Returns the shared mapper as the entity-to-business direction. It returns null after
        /// Dispose.
        /// </summary>
        public override IItemMapper<Barcode, BarcodeBusiness> MapFromDatabase
        {
            get
            {
                return Mapper;
            }
        }
        public override IItemMapper<BarcodeBusiness, Barcode> MapToDatabase
        {
            get
            {
                return Mapper;
            }
        }

        /// <summary>
        /// The mapper has no state and implements both directions, so both mapper properties can
        /// return the same instance. Both Map methods copy the same twelve properties, so a
        /// property added to Barcode must be added to each method or it is lost in that direction.
        /// </summary>
        private class mapper : IItemMapper<BarcodeBusiness, Barcode>, IItemMapper<Barcode, BarcodeBusiness>
        {
            /// <summary>
            /// A null source returns null even if a destination was passed. Otherwise the given
            /// destination is filled in place and returned, or a new Barcode is created. If a copy
            /// throws, the error is logged and the partly filled destination is still returned.
            /// </summary>
            public Barcode Map(BarcodeBusiness source, Barcode destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new Barcode();

                    destination.BarCode = source.BarCode;
                    destination.PrdGuid = source.PrdGuid;
                    destination.CreateDate = source.CreateDate;
                    destination.DepotId = source.DepotId;
                    destination.DepotGuid = source.DepotGuid;
                    destination.Description = source.Description;
                    destination.ExpireDate = source.ExpireDate;
                    destination.Name = source.Name;
                    destination.Price = source.Price;
                    destination.PriceType = source.PriceType;
                    destination.Quantity = source.Quantity;
                    destination.Type = source.Type;

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// Mirror of the method above for the database-to-business direction, with the same
            /// null, in-place and failure rules.
            /// </summary>
            public BarcodeBusiness Map(Barcode source, BarcodeBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new BarcodeBusiness();

                    destination.BarCode = source.BarCode;
                    destination.PrdGuid = source.PrdGuid;
                    destination.CreateDate = source.CreateDate;
                    destination.DepotId = source.DepotId;
                    destination.DepotGuid = source.DepotGuid;
                    destination.Description = source.Description;
                    destination.ExpireDate = source.ExpireDate;
                    destination.Name = source.Name;
                    destination.Price = source.Price;
                    destination.PriceType = source.PriceType;
                    destination.Quantity = source.Quantity;
                    destination.Type = source.Type;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// List conversion is done by MapperUtilities, which receives this mapper for the work
            /// on each item.
            /// </summary>
            public List<Barcode> MapList(IEnumerable<BarcodeBusiness> source, List<Barcode> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<BarcodeBusiness> MapList(IEnumerable<Barcode> source, List<BarcodeBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        #endregion
    }
}
