/*
 * Stores and reads product-to-warehouse relation rows, each carrying a product Guid, an AnbarGuid
 * and stock amounts, in a SQLite table through sqlite-net's async connection. The nested mapper
 * converts between the business objects and the table rows in both directions, and the base
 * repository reaches it through MapFromDatabase and MapToDatabase. Reads filter the table and map
 * the rows back to business objects. Writes (bulk save, amount adjustment, bulk delete) each hold
 * Locks.DbSemaphore around their SQL, log failures and retry after a one-second pause. Every
 * public operation first checks IsDisposed, which Dispose sets.
 */
#region
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SQLite;
using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Entities.Anbar;
using PacketParser.BusinessLayer;

#endregion

namespace EntityCache.Persistence.Repository
{
    internal class PrdAnbarRelationPersistenceRepository :
        PersistenceNoGuidRepository<PrdAnbarRelationBusiness, PrdAnbarRelation>, IPrdAnbarRelationRepository
    {
        #region Constractors

        /// <summary>
        /// Single instance serving both mapping directions; Dispose sets it to null, so both mapper
        /// properties yield null afterwards.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        public PrdAnbarRelationPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : 
            base(asyncConnection, context)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// A null prdGuid or dptGuid makes its half of the filter always true, so passing both as
        /// null returns the whole table. On an exception the error is logged and null is returned;
        /// a ThreadAbortException also yields null, without logging.
        /// </summary>
        public async Task<List<PrdAnbarRelationBusiness>> GetAllAsync(Guid? prdGuid, Guid? dptGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
                try
                {
                    var finalList = await AsyncConnection.Table<PrdAnbarRelation>().Where(p => (p.PrdGuid == prdGuid || prdGuid == null) && (p.AnbarGuid == dptGuid || dptGuid == null)).ToListAsync();
                    return MapFromDatabase.MapList(finalList, new List<PrdAnbarRelationBusiness>());
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch (ThreadAbortException) { /* ignored */}
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            return null;
        }


        /// <summary>
        /// Rows are mapped before the semaphore is taken, so a mapping error never holds the lock.
        /// tryCount counts retries with a &gt;= 0 test: a call with tryCount 2 makes attempts at 2,
        /// 1, 0 and -1, four in all, before logging the items as JSON and returning the exception.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<PrdAnbarRelationBusiness> items, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor())
            {
                var ret = new ReturnedSaveFuncInfo();

                try
                {
                    // A null collection counts as a successful save of nothing.
                    if (items == null)
                        return new ReturnedSaveFuncInfo();

                    var temp = MapToDatabase.MapList(items);

                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        // All rows are written inside one savepoint so the batch commits or rolls
                        // back as a unit; INSERT OR REPLACE overwrites any existing row that
                        // clashes on its key.
                        await AsyncConnection.RunInSavepointAsync(tran =>
                        {
                            foreach (var item in temp)
                                tran.InsertOrReplace(item);
                        });
                    }
                    finally
                    {
                        // Released in finally so a failed write does not leave other database
                        // writers waiting on the semaphore.
                        Locks.DbSemaphore.Release();
                    }

                    return new ReturnedSaveFuncInfo();
                }
                catch (ThreadAbortException e)
                {
                    ret.AddReturnedValue(e);
                }
                catch (Exception ex)
                {
                    if (tryCount >= 0)
                    {
                        await Task.Delay(1000);
                        return await SaveRangeAsync(items, --tryCount, tranName);
                    }

                    WebErrorLog.ErrorLogInstance.StartLog(ex, "Data:" + PacketParser.Json.ToStringJson(items, Newtonsoft.Json.Formatting.None));
                    ret.AddReturnedValue(ex);
                }

                return ret;
            }
        }

        /// <summary>
        /// Adds the change's quantity to Amount of the row matching both the product and warehouse
        /// Guids; with rollback the quantity is negated, so qt 5 adds 5 normally and subtracts 5 on
        /// rollback. If no row matches, nothing changes and success is still returned. Retries
        /// follow the same &gt;= 0 count as SaveRangeAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> UpdateAccountAsync(ProductsChanges productsChanges, bool rollback,
            short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor())
            {
                var ret = new ReturnedSaveFuncInfo();

                // A null change is treated as success without touching the database.
                if (productsChanges == null)
                    return new ReturnedSaveFuncInfo();

                try
                {
                    var qt = rollback ? -productsChanges.qt : productsChanges.qt;
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();
                        // The update runs through QueryAsync, whose returned row list is
                        // discarded; the parameters bind in order to Amount, PrdGuid and
                        // AnbarGuid.
                        await AsyncConnection.QueryAsync<PrdAnbarRelation>(
                                "update PrdAnbarRelation set Amount=Amount+? where PrdGuid =? and AnbarGuid=?",
                                qt, productsChanges.PrdGuid, productsChanges.depGuid);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    return ret;
                }
                catch (ThreadAbortException e)
                {
                    ret.AddReturnedValue(e);
                }
                catch (Exception ex)
                {
                    if (tryCount >= 0)
                    {
                        await Task.Delay(1000);
                        return await UpdateAccountAsync(productsChanges, rollback, --tryCount, tranName);
                    }

                    WebErrorLog.ErrorLogInstance.StartLog(ex, "Data:" + PacketParser.Json.ToStringJson(productsChanges, Newtonsoft.Json.Formatting.None));
                    ret.AddReturnedValue(ex);
                }

                return ret;
            }
        }


        /// <summary>
        /// Deletes every relation row of the given products across all warehouses. An empty or null
        /// collection returns success at once. Here the retry test is &gt; 0, so tryCount 2 gives
        /// attempts at 2, 1 and 0, three in all, and the log omits the data.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAnbarRelationsAsync(IEnumerable<Guid> prdGuids, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor())
            {
                var ret = new ReturnedSaveFuncInfo();

                if (prdGuids == null || prdGuids.Count() <= 0)
                    return new ReturnedSaveFuncInfo();

                try
                {
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();

                        // Builds the body of an SQL IN list: Guids a and b join to a','b, which
                        // the surrounding quotes turn into ('a','b'); a single Guid becomes ('a').
                        var inArray = prdGuids.Count() <= 1 ? prdGuids.ToList()[0].ToString() : string.Join("','", prdGuids);

                        await AsyncConnection.QueryAsync<PrdAnbarRelation>(
                            $"delete from PrdAnbarRelation where PrdGuid in ('{inArray}')");
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    return new ReturnedSaveFuncInfo();
                }
                catch (ThreadAbortException e)
                {
                    ret.AddReturnedValue(e);
                }
                catch (Exception ex)
                {
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await RemoveAnbarRelationsAsync(prdGuids, --tryCount, tranName);
                    }

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    ret.AddReturnedValue(ex);
                }

                return ret;
            }
        }



        #endregion


        /// <summary>
        /// Same filter, mapping and failure handling as GetAllAsync, but both arguments default to
        /// null, so a call with no arguments returns every row.
        /// </summary>
        public async Task<List<PrdAnbarRelationBusiness>> GetAnbarRelationsAsync(Guid? prdGuid = null, Guid? dptGuid = null)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(GetAnbarRelationsAsync)))
                try
                {
                    var finalList = await AsyncConnection.Table<PrdAnbarRelation>().Where(p => (p.PrdGuid == prdGuid || prdGuid == null) && (p.AnbarGuid == dptGuid || dptGuid == null)).ToListAsync();
                    return MapFromDatabase.MapList(finalList, new List<PrdAnbarRelationBusiness>());
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch (ThreadAbortException) { /* ignored */}
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            return null;
        }



        public bool IsDisposed { get; private set; }
        /// <summary>
        /// IsDisposed is set before releasing anything, so a second call returns at once;
        /// exceptions from base disposal are logged and not rethrown.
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

        public override IItemMapper<PrdAnbarRelation, PrdAnbarRelationBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<PrdAnbarRelationBusiness, PrdAnbarRelation> MapToDatabase => Mapper;




        #region Class


        /// <summary>
        /// Copies the same eight fields in each direction, so a row mapped to a business object and
        /// back keeps its values.
        /// </summary>
        private class mapper :
            IItemMapper<PrdAnbarRelationBusiness, PrdAnbarRelation>,
            IItemMapper<PrdAnbarRelation, PrdAnbarRelationBusiness>
        {
            /// <summary>
            /// A null source gives null whatever destination was passed. A null destination gets a
            /// new row; otherwise the given row is overwritten in place. If a copy throws, the
            /// error is logged and the partly filled destination is returned.
            /// </summary>
            public PrdAnbarRelation Map(PrdAnbarRelationBusiness source, PrdAnbarRelation destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new PrdAnbarRelation();

                    destination.PrdGuid = source.PrdGuid;
                    destination.AnbarGuid = source.AnbarGuid;
                    destination.Amount = source.Amount;
                    destination.Min = source.Min;
                    destination.AmountFirst = source.AmountFirst;
                    destination.Price = source.Price;
                    destination.Status = source.Status;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }
            /// <summary>
            /// Mirror of the row mapping with the same null handling: a null source returns null,
            /// and an existing destination is filled in place.
            /// </summary>
            public PrdAnbarRelationBusiness Map(PrdAnbarRelation source, PrdAnbarRelationBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    if (destination == null)
                        destination = new PrdAnbarRelationBusiness();

                    destination.PrdGuid = source.PrdGuid;
                    destination.AnbarGuid = source.AnbarGuid;
                    destination.Amount = source.Amount;
                    destination.Min = source.Min;
                    destination.AmountFirst = source.AmountFirst;
                    destination.Price = source.Price;
                    destination.Status = source.Status;
                    destination.Modified = source.Modified;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }
            /// <summary>
            /// Passes this mapper to MapperUtilities.MapList so each element goes through the
            /// matching single-item Map above.
            /// </summary>
            public List<PrdAnbarRelation> MapList(IEnumerable<PrdAnbarRelationBusiness> source, List<PrdAnbarRelation> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<PrdAnbarRelationBusiness> MapList(IEnumerable<PrdAnbarRelation> source, List<PrdAnbarRelationBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

        }



        #endregion
    }
}
