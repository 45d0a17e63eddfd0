/*
 * Stores order headers in a SQLite table through an async connection and hands the item, service
 * and ledger lines to three child repositories, which the private mapper also uses to map line
 * lists. Saving assigns a Guid if needed, maps the business object to a row, writes the header
 * with insert-or-replace, then deletes and re-saves each child's lines. Loading reads the header,
 * maps it back, and then pulls each kind of line from its child repository by the order Guid.
 * Methods that write wait on the shared Locks.DbSemaphore and release it in a finally block, while
 * queries that only read do not wait on it. Server replies update ServerStatus, IsTemp and the
 * delivery fields, and those columns decide which orders GetAllNotSentAsync picks up for sending.
 * Most methods log an exception and return null, 0, Guid.Empty or an error result instead of
 * throwing, and several retry themselves recursively after a delay while a try counter allows.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using EntityCache.Entities.Details;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    /// <summary>
    /// Local SQLite store for Order headers. Item, service and ledger lines live in three child
    /// repositories keyed by the order Guid. Writes take Locks.DbSemaphore so that only one of them
    /// touches the database at a time.
    /// </summary>
    internal class OrderPersistenceRepository : IOrderRepository
    {
        #region Public Properties

        /// <summary>
        /// Assigned in the constructor and set to null by Dispose. Every query reads this property
        /// at call time, so the repository must not be used once Dispose has run.
        /// </summary>
        protected SQLiteAsyncConnection AsyncConnection { get; set; }

        /// <summary>
        /// This blocks the calling thread until the count query finishes, because AsyncContext.Run
        /// waits on the async delegate.
        /// </summary>
        public int DbCount => AsyncContext.Run(async () =>
         {
             // Counts every Order row, whatever its FactorType, ServerStatus or IsTemp value.
             return ((await AsyncConnection.Table<Order>().CountAsync()));
         });

        /// <summary>
        /// The mapper is built from the same child repositories, so header mapping and line mapping
        /// share one set of instances.
        /// </summary>
        public OrderPersistenceRepository(SQLiteAsyncConnection asyncConnection, OrderDetailPersistenceRepository orderDetRepo,
                                         OrderServicePersistenceRepository orderServiceRepo, Sanad_DetPersistanceRepository orderSanadDetRepo, WebContextHolder context)

        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var monitor = new PerfMonitor())
            {
                try
                {
                    // Anything thrown inside this try is logged by the general catch and not
                    // rethrown, so construction returns an instance holding whatever had been
                    // assigned before the failure.
                    AsyncConnection = asyncConnection;
                    OrderDetailRepo = orderDetRepo;
                    OrderServiceRepo = orderServiceRepo;
                    OrderSanadDetRepo = orderSanadDetRepo;
                    Context = context;
                    // The concrete child repository types are handed to the mapper, while the
                    // public properties keep only their interfaces.
                    Mapper = new mapper(orderDetRepo, orderServiceRepo, orderSanadDetRepo);
                }
                catch (ThreadAbortException)
                {
                    // ignored
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        #endregion Public Properties

        public WebContextHolder Context { get; private set; }

        #region Persistent Object Implementation

        /// <summary>
        /// Deletes the header first and then the item, service and ledger lines, all under the
        /// semaphore. The first child that reports an error ends the call and its result is
        /// returned.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid item, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var monitor = new PerfMonitor())
            {
                try
                {
                    {
                        try
                        {
                            // The semaphore is held across the header delete and all three child
                            // removals, so no other write in this class can run between them.
                            await Locks.DbSemaphore.WaitAsync();

                            // The header row goes before its lines. If a child removal then fails,
                            // that order's lines can remain with no header.
                            await AsyncConnection.Table<Order>().DeleteAsync(x => x.Guid == item);
                            // The removals run in the order item, service, ledger. A HasError
                            // result returns at once and skips the remaining removals, and the
                            // finally block still releases the semaphore on that early return.
                            var ret = await OrderDetailRepo.RemoveAsync(item, tryCount, tranName);
                            if (ret.HasError) return ret;
                            ret = await OrderServiceRepo.RemoveAsync(item, tryCount, tranName);
                            if (ret.HasError) return ret;
                            ret = await OrderSanadDetRepo.RemoveAsync(item, tryCount, tranName);
                        }
                        finally
                        {
                            // This runs on every exit from the try, whether it is a normal finish,
                            // an early return or an exception, so the retry paths below start with
                            // the semaphore free and the recursive call can take it again.
                            Locks.DbSemaphore.Release();
                        }
                        // A ledger-line error from the last removal is not checked before the
                        // success result is returned.
                        return new ReturnedSaveFuncInfo();
                    }
                }
                catch (ThreadAbortException tex)
                {
                    // This path retries only while tryCount > 0, whereas SaveAsync also retries at
                    // 0. With tryCount = 2 the removal runs at most three times (2, 1, 0), with a
                    // one-second wait before each retry, and then the abort is returned as an
                    // error result without logging.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await RemoveAsync(item, --tryCount, tranName);
                    }
                    return new ReturnedSaveFuncInfo(tex);
                }
                catch (Exception e)
                {
                    // The exception is logged only once the retries are used up, so earlier failed
                    // attempts leave no log entry. Each retry runs the whole sequence again,
                    // beginning with the header delete.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await RemoveAsync(item, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return new ReturnedSaveFuncInfo(e);
                }
            }
        }

        /// <summary>
        /// Returns null when no order has this Guid and also on any exception, so callers cannot
        /// tell "missing" from "failed". The line counter only tags the log entry with how far the
        /// load got.
        /// </summary>
        public async Task<OrderBusiness> GetAsync(Guid guid)
        {
            int line = 0;
            using var monitor = new PerfMonitor();
            try
            {
                line = 1;
                // The header is looked up by its Guid key alone. A missing row leads to the null
                // return below, before any mapping or child query runs.
                var item = await AsyncConnection.Table<Order>().FirstOrDefaultAsync(x => x.Guid == guid);
                line = 2;
                if (item == null)
                {
                    return null;
                }
                line = 3;
                // This uses the mapper's Order-to-OrderBusiness overload. That overload catches
                // its own exceptions and returns the partly filled object, so ret is null here
                // only if creating the business object itself fails.
                var ret = MapFromDatabase.Map(item);
                line = 4;
                if (ret != null)
                {
                    line = 5;
                    // A freshly loaded order is marked Added.
                    ret.ChangeStatus = EntityChangeSt.Added;
                    line = 6;
                    // Item lines and service lines both go through AddDetList. The order keeps
                    // them apart by their type.
                    ret.AddDetList(await OrderDetailRepo.GetAllAsync(ret.Guid));
                    line = 7;
                    // Each child repository is queried with the order Guid, which is the same key
                    // SaveAsync used when it wrote the lines.
                    ret.AddDetList(await OrderServiceRepo.GetAllAsync(ret.Guid));
                    line = 80;

                    // Dispose sets OrderSanadDetRepo to null. Throwing here sends control to the
                    // catch below, which writes this flag and IsDisposed into the log and returns
                    // null.
                    if (OrderSanadDetRepo == null)
                    {
                        throw new Exception("OrderSanadDetRepo is null!!!");
                    }
                    // ListSanad is assigned as a whole rather than added to. Whatever the mapping
                    // step put into it is replaced by what the ledger repository returns.
                    ret.ListSanad = await OrderSanadDetRepo.GetAllAsync(ret.Guid);
                }
                line = 10;
                return ret;
            }
            catch (ThreadAbortException)
            {
                // A thread abort gives null with no log entry, just like a missing order.
                return null;
            }
            catch (Exception ex)
            {
                // The log text records the progress marker, whether the ledger repository has been
                // cleared and whether the repository has been disposed. These three values are
                // enough to tell a mid-load failure from a call made after Dispose.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}//OrderSanadDetRepo is null:{OrderSanadDetRepo == null}"
                    + $"//isdisposed:{IsDisposed}");

                return null;
            }
        }

        /// <summary>
        /// Saves the header and replaces every child line. Old lines are deleted and the lists on
        /// the business object are reinserted, so a line removed from the lists disappears from the
        /// store. An empty Guid is replaced with a new one before mapping, so the header and all
        /// lines share the final key.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(OrderBusiness item, short tryCount, string tranName)
        {
            using var monitor = new PerfMonitor();
            try
            {
                {
                    if (item.Guid == Guid.Empty)
                    {
                        item.Guid = Guid.NewGuid();
                    }

                    // Mapping runs before the semaphore is taken, so this work does not hold the
                    // lock. Map logs its own exceptions and returns a partly filled row instead of
                    // throwing, and such a row would still reach InsertOrReplace below.
                    var res = MapToDatabase.Map(item);
                    try
                    {
                        await Locks.DbSemaphore.WaitAsync();

                        // InsertOrReplace makes saving an existing order an overwrite instead of a
                        // duplicate-key failure.
                        await AsyncConnection.InsertOrReplaceAsync(res);
                        // item.Guid may have been generated a few lines above. The deletes and the
                        // saves below both use this value, so they match the header that was just
                        // written.
                        var ret = await OrderDetailRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (ret.HasError)
                        {
                            return ret;
                        }

                        // If a removal fails, the header has already been written by then, and the
                        // lines of the kinds not yet removed are left as they were.
                        ret = await OrderServiceRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (ret.HasError)
                        {
                            return ret;
                        }

                        ret = await OrderSanadDetRepo.RemoveAsync(item.Guid, tryCount, tranName);
                        if (ret.HasError)
                        {
                            return ret;
                        }
                        // Each line save is checked before the next one. An item, service or
                        // ledger error stops the call.
                        ret = await OrderDetailRepo.SaveAsync(item.ListKala.ToList(), item.Guid, tryCount, tranName);
                        if (ret.HasError) return ret;
                        ret = await OrderServiceRepo.SaveAsync(item.ListKhadamat.ToList(), item.Guid, tryCount, tranName);
                        if (ret.HasError) return ret;
                        ret = await OrderSanadDetRepo.SaveAsync(item.ListSanad, item.Guid, tryCount, tranName);
                        if (ret.HasError) return ret;
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                    return new ReturnedSaveFuncInfo();
                }
            }
            catch (ThreadAbortException tex)
            {
                // The retry runs while tryCount >= 0 and decrements it each time. With tryCount =
                // 2 the save is attempted at most 4 times (2, 1, 0, -1), with one second between
                // attempts.
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SaveAsync(item, --tryCount, tranName);
                }
                try
                {
                    // The named transaction is rolled back only after the retries run out on a
                    // thread abort. A failure in the rollback is swallowed so the abort result
                    // still returns.
                    await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName);
                }
                catch
                {
                    // ignored
                }
                return new ReturnedSaveFuncInfo(tex);
            }
            catch (Exception e)
            {
                // This path uses the same tryCount >= 0 rule as the thread-abort path, but it logs
                // instead of rolling back the named transaction. With tryCount = 0 there is one
                // retry at -1 before the error is logged and returned.
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SaveAsync(item, --tryCount, tranName);
                }
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new ReturnedSaveFuncInfo(e);
            }
        }

        /// <summary>
        /// Returns the highest Id2 stored for this document type, not the next free one. It returns
        /// 0 when none exist or on error. Example: stored Id2 values 3, 7 and 5 give 7.
        /// </summary>
        public async Task<int> NextId2Async(Document factorType)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    {
                        // Sorting by Id2 in descending order and taking one row lets SQLite return
                        // only the top row for the type. The result is the current maximum, so a
                        // caller that wants a new number must add to it.
                        var res = await AsyncConnection.Table<Order>().Where(x => x.FactorType == factorType).OrderByDescending(x => x.Id2).Take(1)
                                                   ?.FirstOrDefaultAsync();

                        // res is null when no order of this FactorType exists, and that gives 0. A
                        // caller adding 1 would then start that type's numbering at 1.
                        if (res == null) return 0;

                        return res.Id2;
                    }
                }
                catch (ThreadAbortException)
                {
                    // ignored
                    return 0;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Looks up by the pair (Id2, document type), because the same Id2 can exist under
        /// different types. It gives Guid.Empty when nothing matches or on error.
        /// </summary>
        public async Task<Guid> GetById2Async(int id2, Document factorType)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    {
                        // The match needs both columns. An Id2 that exists only under another
                        // FactorType gives Guid.Empty, as does an error.
                        return (await AsyncConnection.Table<Order>().FirstOrDefaultAsync(x => (x.Id2 == id2 && factorType == x.FactorType)))?.Guid ?? Guid.Empty;
                    }
                }
                catch (ThreadAbortException)
                {
                    // ignored
                    return Guid.Empty;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Clears only the Order table. Item, service and ledger lines are left as they are.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount, string tranName)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    {
                        try
                        {
                            await Locks.DbSemaphore.WaitAsync();
                            // Every Order row of every FactorType is deleted in one statement
                            // while the semaphore is held.
                            await AsyncConnection.DeleteAllAsync<Order>();
                        }
                        finally
                        {
                            Locks.DbSemaphore.Release();
                        }

                        return new ReturnedSaveFuncInfo();
                    }
                }
                catch (ThreadAbortException tex)
                {
                    // Unlike the exception path below, a thread abort here is returned at once
                    // without a retry and without logging.
                    return new ReturnedSaveFuncInfo(tex);
                }
                catch (Exception e)
                {
                    // The retry runs while tryCount > 0. With tryCount = 1 the delete runs twice,
                    // one second apart, before the error is logged.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await RemoveAllAsync(--tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return new ReturnedSaveFuncInfo(e);
                }
            }
        }

        /// <summary>
        /// Records the server's answer to a save. Success sets InProcess and IsTemp = false.
        /// Failure sets FatalError and IsTemp = true, which keeps the order out of
        /// GetAllNotSentAsync. When no order has that Guid the result is null, not a
        /// ReturnedSaveFuncInfo.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse item, CancellationToken token, short tryCount, string tranName)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    {
                        try
                        {
                            // The read and the write-back both happen under the semaphore, so no
                            // other write in this class can change the row between them.
                            await Locks.DbSemaphore.WaitAsync();
                            var res = await AsyncConnection.Table<Order>().Where(x => (x.Guid == item.Guid))?.FirstOrDefaultAsync();
                            // Returning null inside the try still passes through the finally, so
                            // the semaphore is released even when the order is not found.
                            if (res == null) return null;
                            // The host reference is copied whatever the result. A failed save that
                            // still carries a non-empty reference is therefore kept out of
                            // GetAllNotSentAsync by that column as well as by IsTemp.
                            res.HostRefrenced = item.HostRefrenced;
                            // InProcess is not one of the statuses GetAllNotSentAsync selects, so
                            // an accepted order is not queued again.
                            res.ServerStatus = item.SaveResultStatus ? ServerStatusForClient.InProcess : ServerStatusForClient.FatalError;
                            res.DeliveryMessage = item.Message;
                            res.DeliveryShortMessage = item.Shortmessage;
                            // Example: SaveResultStatus = false gives ServerStatus FatalError and
                            // IsTemp = true. FatalError alone would match GetAllNotSentAsync, but
                            // IsTemp = true excludes the order.
                            res.IsTemp = !item.SaveResultStatus;
                            // The whole fetched row is written back, so every column is rewritten
                            // with the values just read plus the fields changed above.
                            await AsyncConnection.InsertOrReplaceAsync(res);
                        }
                        finally
                        {
                            Locks.DbSemaphore.Release();
                        }

                        return new ReturnedSaveFuncInfo();
                    }
                }
                catch (ThreadAbortException tex)
                {
                    return new ReturnedSaveFuncInfo(tex);
                }
                catch (Exception e)
                {
                    if (tryCount >= 0)
                    {
                        // The wait shrinks with each retry. Starting from tryCount = 3 the waits
                        // are 3 s, 2 s, 1 s and then 0 s before giving up.
                        await Task.Delay(1000 * tryCount);
                        return await SetSaveResultAsync(item, token, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return new ReturnedSaveFuncInfo(e);
                }
            }
        }

        /// <summary>
        /// Records the server's delivery result. Success becomes Completed when a host reference
        /// exists and Registered when it does not. Failure becomes Incomplete. A missing order
        /// yields null.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery item, CancellationToken token, short tryCount, string tranName)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    {
                        try
                        {
                            await Locks.DbSemaphore.WaitAsync();
                            // The row is read and written inside the semaphore for the same reason
                            // as in SetSaveResultAsync.
                            var res = await AsyncConnection.Table<Order>().Where(x => (x.Guid == item.Guid))?.FirstOrDefaultAsync();
                            if (res == null) return null;
                            if (item.DeliveryStatus)
                            {
                                // Example: a successful delivery on a row whose HostRefrenced is
                                // null or "" becomes Registered, and one whose HostRefrenced has a
                                // value becomes Completed.
                                res.ServerStatus = (String.IsNullOrEmpty(res.HostRefrenced) ? ServerStatusForClient.Registered : ServerStatusForClient.Completed);
                            }
                            else
                            {
                                // Incomplete is one of the statuses GetAllNotSentAsync selects.
                                // The IsTemp = true set below for a failed delivery keeps the
                                // order out of that query.
                                res.ServerStatus = ServerStatusForClient.Incomplete;
                            }

                            // The delivery fields are overwritten on failure as well as on
                            // success. GetAllByDeliveryStatusAsync treats DeliveryId > 0 as
                            // delivered, so the id the server sends here decides which of its two
                            // lists the order falls into.
                            res.DeliveryDate = item.DeliveryDate;
                            res.DeliveryId = item.DeliveryId;
                            res.DeliveryMessage = item.Message;
                            res.DeliveryShortMessage = item.ShortMessage;
                            // IsTemp is only ever set to true here. A successful delivery leaves
                            // the existing value unchanged.
                            if (item.DeliveryStatus == false)
                                res.IsTemp = true;
                            await AsyncConnection.InsertOrReplaceAsync(res);
                        }
                        finally
                        {
                            Locks.DbSemaphore.Release();
                        }

                        return new ReturnedSaveFuncInfo();
                    }
                }
                catch (ThreadAbortException tex)
                {
                    return new ReturnedSaveFuncInfo(tex);
                }
                catch (Exception e)
                {
                    // This path retries while tryCount >= 0 with a fixed one-second wait, so
                    // tryCount = 1 gives up to three attempts in all.
                    if (tryCount >= 0)
                    {
                        // This delay honours the token. A cancellation during the wait throws out
                        // of the catch block instead of retrying.
                        await Task.Delay(1000, token);
                        return await SetDeliveryAsync(item, token, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return new ReturnedSaveFuncInfo(e);
                }
            }
        }

        #endregion Persistent Object Implementation

        #region Mapping

        /// <summary>
        /// A single mapper instance serves all three mapping directions, and the three properties
        /// below expose it through each interface.
        /// </summary>
        private mapper Mapper { get; set; }

        /// <summary>
        /// Because each property has a different interface type, a call through it resolves to the
        /// matching Map overload: row to report, row to business object, or business object to row.
        /// </summary>
        public IItemMapper<Order, OrderReportBusiness> MapFromDatabaseToReport => Mapper;

        public IItemMapper<Order, OrderBusiness> MapFromDatabase => Mapper;

        public IItemMapper<OrderBusiness, Order> MapToDatabase => Mapper;

        /// <summary>
        /// These hold the same child instances that the mapper keeps as concrete types. Dispose
        /// disposes them and sets them to null.
        /// </summary>
        public IOrderDetailRepository OrderDetailRepo { get; private set; }

        public IOrderServiceRepository OrderServiceRepo { get; private set; }

        public ISanad_DetRepository OrderSanadDetRepo { get; private set; }

        /// <summary>
        /// Every filter is skipped when its argument is null. The date range applies only when both
        /// dates are given and includes both ends. The sum range also needs both bounds but
        /// excludes both ends: with sum1 = 100 and sum2 = 200, an order of exactly 100 is not
        /// returned.
        /// </summary>
        public async Task<List<OrderReportBusiness>> GetAllAsync(Document? factorType = null, Guid? tafsilGuid = null, Guid? moeinGuid = null,
                                                                    DateTime? date1 = null, DateTime? date2 = null, bool? isSent = null,
                                                                    decimal? sum1 = null, decimal? sum2 = null, decimal? Discount1 = null, decimal? Discount2 = null,
                                                                    string desc = null, bool? IsTemp = null)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    {
                        // Each filter is written as "argument is null or the condition holds", so
                        // a null argument drops that condition from the query. isSent = true keeps
                        // rows whose HostRefrenced differs from "", isSent = false keeps rows
                        // where it is null or "", and an empty desc matches everything. The date
                        // bounds are compared as full DateTime values, so when date2 has a
                        // midnight time, orders later on that day fall outside the range.
                        return MapFromDatabaseToReport.MapList(await AsyncConnection.Table<Order>().Where(x => (factorType == null || x.FactorType == factorType)
                                                                                       && (tafsilGuid == null || x.TafsilGuid == tafsilGuid || x.TafsilGuid == tafsilGuid)
                                                                                       && (moeinGuid == null || x.MoeinGuid == moeinGuid || x.MoeinGuid == moeinGuid)
                                                                                       && (date1 == null || date2 == null || (x.Date >= date1 && x.Date <= date2))
                                                                                       && (isSent == null || (isSent == true && x.HostRefrenced != "") || (isSent == false && (x.HostRefrenced == null || x.HostRefrenced == "")))
                                                                                       && (sum1 == null || sum2 == null || ((x.Sum > sum1) && (x.Sum < sum2)))
                                                                                       && (desc == null || desc == "" || x.Description.Contains(desc))
                                                                                       && (IsTemp == null || x.IsTemp == IsTemp)
                                                                                       ).ToListAsync());
                    }
                }
                catch (ThreadAbortException)
                {
                    // A thread abort or an error gives null rather than an empty list, so callers
                    // must check for null before they enumerate the result.
                    return null;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Selects orders that are to be sent. They must have status Incomplete, the enum default
        /// or FatalError, no host reference, and IsTemp = false. Each order is then reloaded in
        /// full, so the cost is one query per order plus its lines.
        /// </summary>
        public async Task<List<OrderBusiness>> GetAllNotSentAsync()
        {
            using var monitor = new PerfMonitor();
            var line = 0;
            try
            {
                {
                    var ret = new List<OrderBusiness>();
                    // default(ServerStatusForClient) covers orders saved before the server ever
                    // answered.
                    var orders = await AsyncConnection.Table<Order>().Where(e => ((e.ServerStatus == ServerStatusForClient.Incomplete || e.ServerStatus == default(ServerStatusForClient) || e.ServerStatus == ServerStatusForClient.FatalError)
                                                                           && (e.HostRefrenced == null || e.HostRefrenced == "") && e.IsTemp == false)).ToListAsync();
                    line = 1;
                    // When no order matches, the loop is skipped and an empty list is returned.
                    // That tells "nothing to send" apart from the null returned on error.
                    if (orders?.Count > 0)
                    {
                        // Example: an order with ServerStatus FatalError, HostRefrenced "" and
                        // IsTemp = false whose customer is Registered is reloaded and added. The
                        // same order is skipped while its customer is InProcess.
                        foreach (var order in orders)
                        {
                            // An order is held back until its customer is sent. This keeps the
                            // server from getting an order for a customer it does not know.
                            var customerIsSend = await CustomerIsSend(order.TafsilGuid);
                            line = 2;
                            if (order != null && customerIsSend == true)
                            {
                                // Each order is reloaded through GetAsync, which reads its lines
                                // from the three child repositories and marks it Added.
                                var itm = await GetAsync(order.Guid);
                                line = 3;

                                ret.Add(itm);
                                line = 4;
                            }
                            line = 5;
                        }
                    }

                    return ret;
                }
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, $"Error Line Has{line}");
                return null;
            }
        }

        /// <summary>
        /// True when the customer is Completed or Registered. It is also true when the customer is
        /// not in the local table or the lookup throws, so a missing or unreadable customer never
        /// blocks its orders.
        /// </summary>
        public async Task<bool> CustomerIsSend(Guid guid)
        {
            try
            {
                // The customer is looked up by Guid in the Customer table through the same
                // connection, without taking the semaphore.
                var ret = await AsyncConnection.Table<Customer>().FirstOrDefaultAsync(p => p.Guid == guid);
                if (ret == null)
                {
                    return true;
                }
                // Example: a customer with status InProcess, Incomplete or FatalError gives false,
                // and its orders wait for a later pass of GetAllNotSentAsync.
                if ((ret.ServerStatus == ServerStatusForClient.Completed) || (ret.ServerStatus == ServerStatusForClient.Registered))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return true;
            }
        }

        /// <summary>
        /// Returns the first order linked to this reception Guid, with all its lines. It returns
        /// null when none exists or on error.
        /// </summary>
        public async Task<OrderBusiness> GetAsyncByReceptionGuidAsync(Guid guid)
        {
            using var monitor = new PerfMonitor();
            try
            {
                // FirstOrDefault has no ordering. When several orders share a reception Guid,
                // which of them is returned is left to SQLite.
                var item = await AsyncConnection.Table<Order>().FirstOrDefaultAsync(x => x.ReceptionGuid == guid);
                if (item == null)
                {
                    return null;
                }
                // The load follows the same steps as GetAsync, except that ChangeStatus is not set
                // and the ledger repository is not checked for null.
                var ret = MapFromDatabase.Map(item);
                if (ret != null)
                {
                    ret.AddDetList(await OrderDetailRepo.GetAllAsync(ret.Guid));
                    ret.AddDetList(await OrderServiceRepo.GetAllAsync(ret.Guid));
                    ret.ListSanad = await OrderSanadDetRepo.GetAllAsync(ret.Guid);
                }

                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Same as the reception lookup, but keyed on PardakhtGuid.
        /// </summary>
        public async Task<OrderBusiness> GetAsyncByPardakhtGuidAsync(Guid guid)
        {
            using var monitor = new PerfMonitor();
            try
            {
                // As with the reception lookup, the first matching row is taken when more than one
                // order carries this PardakhtGuid.
                var item = await AsyncConnection.Table<Order>().FirstOrDefaultAsync(x => x.PardakhtGuid == guid);
                if (item == null)
                {
                    return null;
                }
                var ret = MapFromDatabase.Map(item);
                if (ret != null)
                {
                    ret.AddDetList(await OrderDetailRepo.GetAllAsync(ret.Guid));
                    ret.AddDetList(await OrderServiceRepo.GetAllAsync(ret.Guid));
                    ret.ListSanad = await OrderSanadDetRepo.GetAllAsync(ret.Guid);
                }
                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Loads only the header in report form. No item, service or ledger lines are read.
        /// </summary>
        public async Task<OrderReportBusiness> GetReportAsync(Guid guid)
        {
            using var monitor = new PerfMonitor();
            try
            {

                var item = await AsyncConnection.Table<Order>().FirstOrDefaultAsync(x => x.Guid == guid);
                if (item == null)
                {
                    return null;
                }
                // The report overload copies header columns only. It returns a partly filled
                // object after logging if a copy throws.
                return MapFromDatabaseToReport.Map(item);
            }
            catch (ThreadAbortException)
            {
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        #region Not Impl

        public Task Add2CacheAsync(OrderBusiness item)
        {
            throw new NotImplementedException();
        }

        public Task ClearCachedItemAsync(Guid guid)
        {
            throw new NotImplementedException();
        }

        public Task ClearCachedAsync()
        {
            throw new NotImplementedException();
        }

        public Task<OrderBusiness> GetFromDbAsync(Guid guid)
        {
            throw new NotImplementedException();
        }

        public Task<List<OrderBusiness>> GetAllAsync()
        {
            throw new NotImplementedException();
        }

        public async Task<List<OrderBusiness>> GetAllAsyncSearchAsync(string search, CancellationTokenSource token, short tasvieshode = 0, short printshode = 0, bool getStatusFalse = false)
        {
            using var monitor = new PerfMonitor();
            try
            {
                search = search.FixString().Trim();
                var searchArray = search.Split(" /\\\r\n\t)(-_=+%$#@*|><`~'\":.?؟،".ToCharArray());
                var tmpCommands = "";
                var commands = "";
                token.Token.ThrowIfCancellationRequested();
                foreach (var ts in searchArray)
                {
                    token.Token.ThrowIfCancellationRequested();
                    var t = ts.Trim();
                    if (!String.IsNullOrEmpty(t) && t.Length > 1)
                    {
                        token.Token.ThrowIfCancellationRequested();
                    }
                }

                if (String.IsNullOrEmpty(commands))
                {
                    // With commands empty, every Order row is read and mapped to a business object
                    // with its lines, and no search term filters the result.
                    return MapFromDatabase.MapList(await AsyncConnection.Table<Order>().ToListAsync());
                }
                else
                {
                    token.Token.ThrowIfCancellationRequested();
                    tmpCommands = "select * from Acc_Order";
                    token.Token.ThrowIfCancellationRequested();
                    return MapFromDatabase.MapList(await AsyncConnection.QueryAsync<Order>(tmpCommands));
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown so the caller sees it, while every other exception is
                // logged and gives null.
                throw;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        #endregion Not Impl

        /// <summary>
        /// Adds up Sum over one customer's orders of the given type dated strictly after the given
        /// date. Rows are summed in memory, and an error returns 0. Example: orders of 100 and 250
        /// after the date, plus one exactly on it, give 350.
        /// </summary>
        public async Task<decimal> TotalSumOfSales(Guid tafsilGuid, DateTime date, Document orderType)
        {
            using (var monitor = new PerfMonitor())
            {

                try
                {
                    // The filter runs in SQLite and the Sum runs over the loaded rows. When no row
                    // matches, the result is 0 as well, because a LINQ Sum over an empty sequence
                    // is 0.
                    return (await AsyncConnection.Table<Order>().Where(p => p.TafsilGuid == tafsilGuid && p.Date > date && p.FactorType == orderType).ToListAsync()).Select(q =>
                          (q.Sum)).Sum();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                        return default(decimal);
                }
            }
        }



        #endregion Mapping

        #region Dispose Pattern

        /// <summary>
        /// Ignore is the sqlite-net attribute for a property that gets no column. The flag starts
        /// false and is set only by Dispose.
        /// </summary>
        [Ignore]
        public virtual bool IsDisposed
        {
            get;
            private set;
        }

        /// <summary>
        /// Safe to call more than once, since IsDisposed short-circuits repeat calls. The
        /// connection close is started on the thread pool and not awaited, so the file may still be
        /// closing when Dispose returns.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // The flag is set before any cleanup, so a second call returns early even if the
                // first one threw partway through.
                IsDisposed = true;
                if (AsyncConnection != null)
                {
                    // A local copy is captured so the background close keeps a reference to the
                    // connection after the property is cleared two lines below.
                    var connection = AsyncConnection;
                    // The task is not awaited, so an exception from CloseAsync is not seen here
                    // and is not logged by the catch below.
                    Task.Run(() => connection.CloseAsync());
                }

                AsyncConnection = null;
                // The child repositories are disposed here too. That makes this repository their
                // owner, and they must not be shared with another live instance.
                OrderDetailRepo.Dispose();
                OrderDetailRepo = null;
                OrderServiceRepo.Dispose();

                OrderServiceRepo = null;
                OrderSanadDetRepo.Dispose();
                OrderSanadDetRepo = null;
            }
            catch (Exception e)
            {
                // Exceptions during cleanup are logged and not rethrown. The items not yet
                // disposed when the exception occurred keep their references.
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        #endregion IDisposable Pattern

        #region LocationMapper

        /// <summary>
        /// One object does all three mappings: business to row, row to business, and row to report.
        /// The child repositories map the line lists in the same pass.
        /// </summary>
        private class mapper : IItemMapper<OrderBusiness, Order>, IItemMapper<Order, OrderBusiness>, IItemMapper<Order, OrderReportBusiness>
        {
            /// <summary>
            /// The child repositories are stored as concrete types, and their MapToDatabase and
            /// MapFromDatabase members map the line lists inside each Map call.
            /// </summary>
            private OrderDetailPersistenceRepository orderDetRepo;
            private OrderServicePersistenceRepository orderServiceRepo;
            private Sanad_DetPersistanceRepository orderSanadDetRepo;

            public mapper(OrderDetailPersistenceRepository _orderDetRepo, OrderServicePersistenceRepository _orderServiceRepo, Sanad_DetPersistanceRepository _orderSanadDetRepo)
            {
                orderDetRepo = _orderDetRepo;
                orderServiceRepo = _orderServiceRepo;
                orderSanadDetRepo = _orderSanadDetRepo;
            }

            /// <summary>
            /// A null source gives null. On an exception the error is logged with the progress
            /// counter, and the partly filled destination is still returned rather than thrown.
            /// </summary>
            public Order Map(OrderBusiness source, Order destination = null)
            {
                // The counter records how far the copy got, and the catch writes it to the log, so
                // a failing property can be found from the log entry.
                var line = 0;
                try
                {
                    {
                        if (source is null)
                        {
                            destination = null;
                            return destination;
                        }
                        line = 1;
                        // When the caller passes a destination, its fields are overwritten in
                        // place. Otherwise a new Order is created.
                        destination ??= new Order();
                        line = 2;
                        destination.AfterAccount = source.AfterAccount;
                        destination.AghsatGuid = source.AghsatGuid;
                        line = 3;
                        destination.AndroidIme = source.AndroidIme;
                        line = 4;
                        destination.AndroidImeLong = source.AndroidImeLong;
                        line = 5;
                        destination.Avarez = source.Avarez;
                        line = 6;
                        destination.B1 = source.B1;
                        line = 7;
                        destination.B1TafsilGuid = source.B1TafsilGuid;
                        line = 8;
                        destination.B2TafsilGuid = source.B2TafsilGuid;
                        line = 9;
                        destination.B3TafsilGuid = source.B3TafsilGuid;
                        line = 10;
                        destination.B4TafsilGuid = source.B4TafsilGuid;
                        line = 11;
                        destination.B2 = source.B2;
                        destination.B3 = source.B3;
                        line = 12;
                        destination.B4 = source.B4;
                        line = 13;
                        destination.BarnameNo = source.BarnameNo;
                        line = 14;
                        destination.BazaryabFullName = source.BazaryabFullName;
                        line = 15;
                        destination.BeforeAccount = source.BeforeAccount;
                        line = 16;
                        destination.CpuSerial = source.CpuSerial;
                        line = 17;
                        destination.CustomerFullName = source.CustomerFullName;
                        line = 18;
                        destination.Date = source.Date;
                        line = 19;
                        destination.DateSabt = source.DateSabt;
                        line = 20;
                        destination.DateSh = source.DateSh;
                        line = 21;
                        destination.Description = source.Description;
                        line = 22;
                        destination.Discount = source.Discount;
                        line = 23;
                        destination.DiscountRows = source.DiscountRows;
                        line = 24;
                        destination.FactorType = source.FactorType;
                        line = 25;
                        destination.DailyFactorNo = source.DailyFactorNo;
                        line = 26;
                        destination.HazineTafsilGuid1 = source.HazineTafsilGuid1;
                        line = 27;
                        destination.HazineTafsilGuid2 = source.HazineTafsilGuid2;
                        line = 28;
                        destination.HazineTafsilGuid3 = source.HazineTafsilGuid3;
                        line = 29;
                        destination.HazineTafsilGuid4 = source.HazineTafsilGuid4;
                        line = 30;
                        destination.HazineTafsilGuid5 = source.HazineTafsilGuid5;
                        line = 31;
                        destination.HazineMoeinGuid1 = source.HazineMoeinGuid1;
                        line = 32;
                        destination.HazineMoeinGuid2 = source.HazineMoeinGuid2;
                        line = 33;
                        destination.HazineMoeinGuid3 = source.HazineMoeinGuid3;
                        line = 34;
                        destination.HazineMoeinGuid4 = source.HazineMoeinGuid4;
                        line = 35;
                        destination.HazineMoeinGuid5 = source.HazineMoeinGuid5;
                        line = 36;
                        destination.HddSerial = source.HddSerial;
                        line = 37;
                        destination.TafsilGuid = source.TafsilGuid;
                        line = 38;
                        destination.MoeinGuid = source.MoeinGuid;
                        line = 39;
                        destination.Id2 = source.Id2;
                        line = 40;
                        destination.Ip = source.Ip;
                        line = 41;
                        destination.Keraye = source.Keraye;
                        line = 42;
                        destination.FareMoeinGuid = source.FareMoeinGuid;
                        line = 43;
                        destination.FareTafsilGuid = source.FareTafsilGuid;
                        line = 44;
                        destination.LkSerial = source.LkSerial;
                        line = 45;
                        destination.PardakhtGuid = source.PardakhtGuid;
                        line = 46;
                        destination.PardakhtSum = source.PardakhtSum;
                        line = 47;
                        destination.PrintCount = source.PrintCount;
                        line = 48;
                        destination.PrintDate = source.PrintDate;
                        line = 49;
                        destination.ReceptionGuid = source.ReceptionGuid;
                        line = 50;
                        destination.ReceptionSum = source.ReceptionSum;
                        line = 51;
                        destination.SanadNo = source.SanadNo;
                        line = 52;
                        destination.SanadSt = source.SanadSt;
                        line = 53;
                        destination.Sum = source.Sum;
                        destination.SumKala = source.SumKala;
                        destination.SumKhadamat = source.SumKhadamat;
                        destination.TasvieDay = source.TasvieDay;
                        destination.Tax = source.Tax;
                        line = 54;
                        destination.TotalBazaryab = source.TotalBazaryab;
                        line = 55;
                        destination.TotalDiscount = source.TotalDiscount;
                        line = 56;
                        destination.TotalHazine = source.TotalHazine;
                        line = 57;
                        destination.TotalHazine1 = source.TotalHazine1;
                        line = 58;
                        destination.TotalHazine2 = source.TotalHazine2;
                        line = 59;
                        destination.TotalHazine3 = source.TotalHazine3;
                        line = 60;
                        destination.TotalHazine4 = source.TotalHazine4;
                        destination.TotalHazine5 = source.TotalHazine5;
                        line = 61;
                        destination.TotalSum = source.TotalSum;
                        destination.UserAccGuid = source.UserAccGuid;
                        line = 62;
                        destination.DeliveryId = source.DeliveryId;
                        destination.DeliveryMessage = source.DeliveryMessage;
                        line = 63;
                        destination.DeliveryShortMessage = source.DeliveryShortMessage;
                        destination.DeliveryDate = source.DeliveryDate;
                        line = 64;
                        // In SaveAsync the Guid is already non-empty at this point, so the row is
                        // written with the key that the child lines use.
                        destination.Guid = source.Guid;
                        line = 65;
                        destination.Modified = source.Modified;
                        line = 66;
                        destination.PriceType = source.PriceType;
                        destination.IsTemp = source.IsTemp;
                        line = 67;
                        destination.HostRefrenced = source.HostRefrenced;
                        destination.B1MoeinGuid = source.B1MoeinGuid;
                        line = 68;
                        destination.B2MoeinGuid = source.B2MoeinGuid;
                        line = 69;
                        destination.B3MoeinGuid = source.B3MoeinGuid;
                        line = 70;
                        destination.B4MoeinGuid = source.B4MoeinGuid;
                        line = 71;
                        destination.AvarezTafsilGuid = source.AvarezTafsilGuid;
                        line = 72;
                        destination.AvarezMoeinGuid = source.AvarezMoeinGuid;
                        line = 73;
                        destination.TaxTafsilGuid = source.TaxTafsilGuid;
                        line = 74;
                        destination.TaxMoeinGuid = source.TaxMoeinGuid;
                        line = 75;
                        destination.CustName = source.CustName;
                        line = 76;
                        destination.CustFamily = source.CustFamily;
                        destination.CustMobile = source.CustMobile;
                        destination.CustAddress = source.CustAddress;
                        destination.CustZipCode = source.CustZipCode;
                        destination.CustTell = source.CustTell;
                        line = 77;
                        destination.PaymentMethod = source.PaymentMethod;
                        destination.ServerStatus = source.ServerStatus;
                        destination.DeliveryStatus = source.DeliveryStatus;
                        destination.Source = source.Source;
                        line = 78;
                        // Lines are mapped into a copy of the destination's existing list, so when
                        // an existing Order is passed in its previous lines are the starting list.
                        destination.DetList = orderDetRepo.MapToDatabase.MapList(source.ListKala, destination.DetList.ToList());
                        line = 79;
                        destination.ServiceList = orderServiceRepo.MapToDatabase.MapList(source.ListKhadamat, destination.ServiceList.ToList());
                        line = 80;
                        destination.SanadDetList = orderSanadDetRepo.MapToDatabase.MapList(source.ListSanad_Det, destination.SanadDetList.ToList());
                        line = 81;
                        // The order is stored as compact single-line JSON. An empty string stands
                        // for no order, and FromJson reads it back when loading.
                        destination.WooSerializedData = source.WooOrder?.ToString(Newtonsoft.Json.Formatting.None) ?? "";
                    }
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, $"business=>database//Line:{line}");
                }

                return destination;
            }

            /// <summary>
            /// The reverse mapping does not copy every column. Fields such as B1 and Sum are not
            /// set here, so a business object loaded through this path does not carry them.
            /// </summary>
            public OrderBusiness Map(Order source, OrderBusiness destination = null)
            {
                // The counter values here are not the same as those in the other direction, so log
                // entries from the two mappings are told apart by their text prefix.
                var line = 0;
                try
                {
                    {
                        if (source == null)
                        {
                            destination = null;
                            return destination;
                        }
                        line = 1;
                        // As in the other direction, a passed-in destination is filled in place
                        // and a new OrderBusiness is created only when none is given.
                        destination ??= new OrderBusiness();
                        line = 2;
                        destination.AfterAccount = source.AfterAccount;
                        line = 3;
                        destination.AghsatGuid = source.AghsatGuid;
                        line = 4;
                        destination.AndroidIme = source.AndroidIme;
                        line = 5;
                        destination.AndroidImeLong = source.AndroidImeLong;
                        line = 6;
                        line = 7;
                        destination.B1TafsilGuid = source.B1TafsilGuid;
                        line = 8;
                        destination.B2TafsilGuid = source.B2TafsilGuid;
                        line = 9;
                        destination.B3TafsilGuid = source.B3TafsilGuid;
                        line = 10;
                        destination.B4TafsilGuid = source.B4TafsilGuid;
                        line = 11;
                        destination.BarnameNo = source.BarnameNo;
                        line = 12;
                        destination.BazaryabFullName = source.BazaryabFullName;
                        line = 13;
                        destination.BeforeAccount = source.BeforeAccount;
                        line = 14;
                        destination.CpuSerial = source.CpuSerial;
                        line = 15;
                        destination.Date = source.Date;
                        line = 16;
                        destination.DateSabt = source.DateSabt;
                        line = 17;
                        destination.Description = source.Description;
                        line = 18;
                        destination.Discount = source.Discount;
                        line = 20;
                        destination.FactorType = source.FactorType;
                        line = 21;
                        destination.DailyFactorNo = source.DailyFactorNo;
                        line = 22;
                        destination.HazineTafsilGuid1 = source.HazineTafsilGuid1;
                        line = 23;
                        destination.HazineTafsilGuid2 = source.HazineTafsilGuid2;
                        line = 24;
                        destination.HazineTafsilGuid3 = source.HazineTafsilGuid3;
                        line = 25;
                        destination.HazineTafsilGuid4 = source.HazineTafsilGuid4;
                        line = 26;
                        destination.HazineTafsilGuid5 = source.HazineTafsilGuid5;
                        line = 27;
                        destination.HazineMoeinGuid1 = source.HazineMoeinGuid1;
                        line = 28;
                        destination.HazineMoeinGuid2 = source.HazineMoeinGuid2;
                        line = 29;
                        destination.HazineMoeinGuid3 = source.HazineMoeinGuid3;
                        line = 30;
                        destination.HazineMoeinGuid4 = source.HazineMoeinGuid4;
                        line = 31;
                        destination.HazineMoeinGuid5 = source.HazineMoeinGuid5;
                        line = 32;
                        destination.HddSerial = source.HddSerial;
                        line = 33;
                        destination.TafsilGuid = source.TafsilGuid;
                        line = 34;
                        destination.MoeinGuid = source.MoeinGuid;
                        line = 35;
                        destination.Id2 = source.Id2;
                        line = 36;
                        destination.Ip = source.Ip;
                        line = 37;
                        destination.Keraye = source.Keraye;
                        line = 38;
                        destination.FareMoeinGuid = source.FareMoeinGuid;
                        line = 39;
                        destination.FareTafsilGuid = source.FareTafsilGuid;
                        line = 40;
                        destination.LkSerial = source.LkSerial;
                        line = 41;
                        destination.PardakhtGuid = source.PardakhtGuid;
                        line = 42;
                        destination.PrintCount = source.PrintCount;
                        line = 43;
                        destination.PrintDate = source.PrintDate;
                        line = 44;
                        destination.ReceptionGuid = source.ReceptionGuid;
                        line = 45;
                        destination.SanadNo = source.SanadNo;
                        line = 46;
                        destination.SanadSt = source.SanadSt;
                        line = 47;
                        destination.TasvieDay = source.TasvieDay;
                        line = 48;
                        destination.UserAccGuid = source.UserAccGuid;
                        line = 49;
                        destination.DeliveryId = source.DeliveryId;
                        line = 50;
                        destination.DeliveryMessage = source.DeliveryMessage;
                        line = 51;
                        destination.DeliveryShortMessage = source.DeliveryShortMessage;
                        line = 52;
                        destination.DeliveryDate = source.DeliveryDate;
                        line = 53;
                        destination.Guid = source.Guid;
                        line = 54;
                        destination.Modified = source.Modified;
                        line = 55;
                        destination.PriceType = source.PriceType;
                        line = 56;
                        destination.IsTemp = source.IsTemp;
                        line = 57;
                        destination.HostRefrenced = source.HostRefrenced;
                        line = 58;
                        destination.B1MoeinGuid = source.B1MoeinGuid;
                        line = 59;
                        destination.B2MoeinGuid = source.B2MoeinGuid;
                        line = 60;
                        destination.B3MoeinGuid = source.B3MoeinGuid;
                        line = 61;
                        destination.B4MoeinGuid = source.B4MoeinGuid;
                        line = 62;
                        destination.AvarezTafsilGuid = source.AvarezTafsilGuid;
                        line = 63;
                        destination.AvarezMoeinGuid = source.AvarezMoeinGuid;
                        line = 64;
                        destination.TaxTafsilGuid = source.TaxTafsilGuid;
                        line = 65;
                        destination.TaxMoeinGuid = source.TaxMoeinGuid;
                        line = 66;
                        destination.CustName = source.CustName;
                        line = 67;
                        destination.CustFamily = source.CustFamily;
                        line = 68;
                        destination.CustMobile = source.CustMobile;
                        line = 69;
                        destination.CustAddress = source.CustAddress;
                        line = 70;
                        destination.CustZipCode = source.CustZipCode;
                        line = 71;
                        destination.CustTell = source.CustTell;
                        line = 72;
                        destination.PaymentMethod = source.PaymentMethod;
                        line = 73;
                        destination.ServerStatus = source.ServerStatus;
                        line = 74;
                        destination.DeliveryStatus = source.DeliveryStatus;
                        line = 75;
                        destination.Source = source.Source;
                        line = 76;
                        // Only the Guids are loaded for these links. The linked objects are left
                        // null and must be fetched separately.
                        destination.Reception = null;
                        line = 77;
                        destination.Pardakht = null;
                        line = 78;
                        // ReceptionGuid and PardakhtGuid are assigned again after the link objects
                        // are set to null. Because these assignments come last, the Guids from the
                        // row are what remain, whatever the Reception and Pardakht setters do.
                        destination.ReceptionGuid = source.ReceptionGuid;
                        line = 79;
                        destination.PardakhtGuid = source.PardakhtGuid;
                        line = 80;
                        destination.WooOrder = source.WooSerializedData.FromJson<WooOrder>(true);
                        line = 81;
                        // Item and service rows are mapped onto copies of the destination's
                        // current lists and then added through AddDetList.
                        var detList = orderDetRepo.MapFromDatabase.MapList(source.DetList, destination.ListKala.ToList());
                        line = 82;
                        destination.AddDetList(detList);
                        line = 83;
                        var serviceList = orderServiceRepo.MapFromDatabase.MapList(source.ServiceList, destination.ListKhadamat.ToList());
                        line = 84;
                        destination.AddDetList(serviceList);
                        line = 85;
                        // The ledger list may be null on a row read straight from the table, so it
                        // is mapped only when present.
                        if (source.SanadDetList != null)
                            destination.AddRangeToListSanad(orderSanadDetRepo.MapFromDatabase.MapList(source.SanadDetList, new List<Sanad_DetBusiness>()));
                        line = 86;
                    }
                }
                catch (Exception e)
                {
                    // The text prefix marks this as a row-to-business failure, and the partly
                    // filled object is still returned below.
                    WebErrorLog.ErrorLogInstance.StartLog(e, $"order=>orderBusiness//line:{line}");
                }

                return destination;
            }

            /// <summary>
            /// A flat header copy for lists and reports. No lines are mapped, and a failure returns
            /// the partly filled object after logging.
            /// </summary>
            public OrderReportBusiness Map(Order source, OrderReportBusiness destination = null)
            {
                try
                {
                    {
                        if (source == null)
                        {
                            destination = null;
                            return destination;
                        }

                        // This copy also sets HazineGuid1 to HazineGuid5 and UserAccId, which
                        // neither business-object mapping touches.
                        destination ??= new OrderReportBusiness();
                        destination.UserAccGuid = source.UserAccGuid;
                        destination.AfterAccount = source.AfterAccount;
                        destination.AghsatGuid = source.AghsatGuid;
                        destination.AndroidImeLong = source.AndroidImeLong;
                        destination.AndroidIme = source.AndroidIme;
                        destination.Avarez = source.Avarez;
                        destination.B1 = source.B1;
                        destination.B1TafsilGuid = source.B1TafsilGuid;
                        destination.B2TafsilGuid = source.B2TafsilGuid;
                        destination.B3TafsilGuid = source.B3TafsilGuid;
                        destination.B4TafsilGuid = source.B4TafsilGuid;
                        destination.B2 = source.B2;
                        destination.B3 = source.B3;
                        destination.B4 = source.B4;
                        destination.BarnameNo = source.BarnameNo;
                        destination.BazaryabFullName = source.BazaryabFullName;
                        destination.BeforeAccount = source.BeforeAccount;
                        destination.CpuSerial = source.CpuSerial;
                        destination.CustomerFullName = source.CustomerFullName;
                        destination.Date = source.Date;
                        destination.DateSabt = source.DateSabt;
                        destination.DateSh = source.DateSh;
                        destination.Description = source.Description;
                        destination.Discount = source.Discount;
                        destination.DiscountRows = source.DiscountRows;
                        destination.FactorType = source.FactorType;
                        destination.DailyFactorNo = source.DailyFactorNo;
                        destination.HazineTafsilGuid1 = source.HazineTafsilGuid1;
                        destination.HazineTafsilGuid2 = source.HazineTafsilGuid2;
                        destination.HazineTafsilGuid3 = source.HazineTafsilGuid3;
                        destination.HazineTafsilGuid4 = source.HazineTafsilGuid4;
                        destination.HazineTafsilGuid5 = source.HazineTafsilGuid5;
                        destination.HazineMoeinGuid1 = source.HazineMoeinGuid1;
                        destination.HazineMoeinGuid2 = source.HazineMoeinGuid2;
                        destination.HazineMoeinGuid3 = source.HazineMoeinGuid3;
                        destination.HazineMoeinGuid4 = source.HazineMoeinGuid4;
                        destination.HazineMoeinGuid5 = source.HazineMoeinGuid5;
                        destination.HazineGuid1 = source.HazineGuid1;
                        destination.HazineGuid2 = source.HazineGuid2;
                        destination.HazineGuid3 = source.HazineGuid3;
                        destination.HazineGuid4 = source.HazineGuid4;
                        destination.HazineGuid5 = source.HazineGuid5;
                        destination.HddSerial = source.HddSerial;
                        destination.TafsilGuid = source.TafsilGuid;
                        destination.MoeinGuid = source.MoeinGuid;
                        destination.Id2 = source.Id2;
                        destination.Ip = source.Ip;
                        destination.Keraye = source.Keraye;
                        destination.FareMoeinGuid = source.FareMoeinGuid;
                        destination.FareTafsilGuid = source.FareTafsilGuid;
                        destination.LkSerial = source.LkSerial;
                        destination.PardakhtGuid = source.PardakhtGuid;
                        destination.PardakhtSum = source.PardakhtSum;
                        destination.PriceType = source.PriceType;
                        destination.PrintCount = source.PrintCount;
                        destination.PrintDate = source.PrintDate;
                        destination.ReceptionGuid = source.ReceptionGuid;
                        destination.ReceptionSum = source.ReceptionSum;
                        destination.HostRefrenced = source.HostRefrenced;
                        destination.SanadNo = source.SanadNo;
                        destination.SanadSt = source.SanadSt;
                        destination.Source = source.Source;
                        destination.Sum = source.Sum;
                        destination.SumKala = source.SumKala;
                        destination.SumKhadamat = source.SumKhadamat;
                        destination.TasvieDay = source.TasvieDay;
                        destination.Tax = source.Tax;
                        destination.TotalBazaryab = source.TotalBazaryab;
                        destination.TotalDiscount = source.TotalDiscount;
                        destination.TotalHazine = source.TotalHazine;
                        destination.TotalHazine1 = source.TotalHazine1;
                        destination.TotalHazine2 = source.TotalHazine2;
                        destination.TotalHazine3 = source.TotalHazine3;
                        destination.TotalHazine4 = source.TotalHazine4;
                        destination.TotalHazine5 = source.TotalHazine5;
                        destination.TotalSum = source.TotalSum;
                        destination.UserAccId = source.UserAccId;
                        destination.DeliveryDate = source.DeliveryDate;
                        destination.DeliveryId = source.DeliveryId;
                        destination.DeliveryStatus = source.DeliveryStatus;
                        destination.DeliveryMessage = source.DeliveryMessage;
                        destination.DeliveryShortMessage = source.DeliveryShortMessage;
                        destination.IsTemp = source.IsTemp;
                        destination.B1MoeinGuid = source.B1MoeinGuid;
                        destination.B2MoeinGuid = source.B2MoeinGuid;
                        destination.B3MoeinGuid = source.B3MoeinGuid;
                        destination.B4MoeinGuid = source.B4MoeinGuid;
                        destination.AvarezTafsilGuid = source.AvarezTafsilGuid;
                        destination.AvarezMoeinGuid = source.AvarezMoeinGuid;
                        destination.TaxTafsilGuid = source.TaxTafsilGuid;
                        destination.TaxMoeinGuid = source.TaxMoeinGuid;
                        destination.Guid = source.Guid;
                        destination.Modified = source.Modified;
                        destination.ServerStatus = source.ServerStatus;
                        destination.CustName = source.CustName;
                        destination.CustFamily = source.CustFamily;
                        destination.CustMobile = source.CustMobile;
                        destination.CustAddress = source.CustAddress;
                        destination.CustZipCode = source.CustZipCode;
                        destination.CustTell = source.CustTell;
                        destination.PaymentMethod = source.PaymentMethod;
                    }
                }
                catch (Exception e)
                {
                    // No progress counter is kept here, so the log shows only the direction of the
                    // failed mapping.
                    WebErrorLog.ErrorLogInstance.StartLog(e, "order=>OrderReportBusiness");
                }

                return destination;
            }

            /// <summary>
            /// The list overloads map each element with the matching single-item Map overload
            /// above.
            /// </summary>
            public List<Order> MapList(IEnumerable<OrderBusiness> source, List<Order> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<OrderBusiness> MapList(IEnumerable<Order> source, List<OrderBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<OrderReportBusiness> MapList(IEnumerable<Order> source, List<OrderReportBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        #endregion LocationMapper

        /// <summary>
        /// Reports of the rows the server has (or has not) confirmed delivering.
        /// </summary>
        public List<OrderReportBusiness> GetAllByDeliveryStatus(bool isDelivered)
        {
            // AsyncContext.Run blocks the calling thread until the async query finishes, in the
            // same way as DbCount.
            return Nito.AsyncEx.AsyncContext.Run(() => GetAllByDeliveryStatusAsync(isDelivered));
        }

        public async Task<List<OrderReportBusiness>> GetAllByDeliveryStatusAsync(bool isDelivered)
        {
            // Delivered means DeliveryId > 0. Example: DeliveryId 0 or a negative value lands in
            // the list for isDelivered = false, and 5 lands in the list for true. There is no
            // try/catch here, so a query error reaches the caller instead of becoming null.
            return MapFromDatabaseToReport.MapList(await AsyncConnection.Table<Order>().Where(x => (x.DeliveryId > 0) == isDelivered).ToListAsync());
        }
    }
}
