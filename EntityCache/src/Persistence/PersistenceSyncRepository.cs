/*
 * Records the server's save and delivery results on locally stored SQLite rows, and lists rows
 * that have not yet been sent. SetSaveResult and SetDelivery each find the row of type U by Guid
 * and set its status and messages from the server reply. They write the row back with
 * InsertOrReplaceAsync while holding the shared Locks.DbSemaphore, and retry after a one-second
 * pause if an exception other than cancellation occurs. GetAllNotSentAsync selects rows whose
 * status is null or outside a set of finished values, and maps them to T through MapFromDatabase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EntityCache.Core.Repository;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using SQLite;
namespace EntityCache.Persistence
{
    /// <summary>
    /// T is the type handed to callers and U is the stored row type; both carry a Guid and sync
    /// fields, and U rows are turned into T only in GetAllNotSentAsync.
    /// </summary>
    public abstract class PersistenceSyncRepository<T, U> : PersistenceRepository<T, U>,
        ISyncRepository<T>
        where T : class, IHasGuid, ISyncFromClient2Server<T>, new()
        where U : class, IHasGuid, ISyncFromClient2Server<U>, new()
    {
        public PersistenceSyncRepository(SQLiteAsyncConnection asyncConnection,
            WebContextHolder context)
            : base(asyncConnection, context)
        {
        }

        /// <summary>
        /// Returns a fresh ReturnedSaveFuncInfo both on success and when no row matches item.Guid;
        /// cancellation, and other exceptions once retries run out, are added to the returned value
        /// rather than thrown.
        /// </summary>
        public virtual async Task<ReturnedSaveFuncInfo> SetSaveResult(SaveResponse item,
            System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);

            using (var perf = new PerfMonitor("SetSaveResult"))
            {


                var retVal = new ReturnedSaveFuncInfo();
                try
                {
                    if (token.IsCancellationRequested)
                        return retVal.AddErrorTokenIsCancelled("token is Cancelled!");
                    // Writes in this class go through this shared semaphore, so only one holder at
                    // a time updates rows.
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        // Checked again because the token may have been cancelled while waiting in
                        // the queue for the semaphore.
                        if (token.IsCancellationRequested)
                            return retVal.AddErrorTokenIsCancelled("token is Cancelled!");
                        var req = await AsyncConnection.Table<U>()
                             .Where(x => x.Guid == item.Guid)
                            ?.FirstOrDefaultAsync();
                        // A missing row is not treated as an error: the result comes back with
                        // nothing added and the table is left unchanged.
                        if (req == null)
                            return retVal;

                        req.HostRefrenced = item.HostRefrenced;
                        // A true SaveResultStatus maps to Saved and a false one maps to
                        // SaveFailed.
                        req.ServerStatus = item.SaveResultStatus ?
                            ServerStatusForClient.Saved : ServerStatusForClient.SaveFailed;
                        req.DeliveryMessage = item.Message; // result
                        req.DeliveryShortMessage = item.Shortmessage; // result

                        // InsertOrReplaceAsync rewrites the whole row by its primary key, so
                        // fields not set above keep the values just read.
                        await AsyncConnection.InsertOrReplaceAsync(req);

                    }
                    finally
                    {
                        // Released in finally before the catch blocks run, so a retry from the
                        // catch can take the semaphore again without waiting on itself.
                        Locks.DbSemaphore.Release();
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (OperationCanceledException ex)
                {
                    retVal.AddReturnedValue(ex);
                }
                catch (Exception ex)
                {
                    // tryCount drops by one on each retry, and the last attempt runs at -1;
                    // starting at 2 gives attempts at 2, 1, 0 and -1, four in all, one second
                    // apart, before the error is logged.
                    if (tryCount >= 0)
                    {
                        await Task.Delay(1000);
                        return await SetSaveResult(item, token, --tryCount, tranName);
                    }
                    else
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        retVal.AddReturnedValue(ex);
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Follows the same lock, cancellation and retry flow as SetSaveResult, but records a
        /// delivery outcome; on success it returns retVal with nothing added.
        /// </summary>
        public virtual async Task<ReturnedSaveFuncInfo> SetDelivery(WebDelivery del,
            System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);

            using (var perf = new PerfMonitor("SetDelivery"))
            {


                var retVal = new ReturnedSaveFuncInfo();
                try
                {
                    if (token.IsCancellationRequested)
                        return retVal.AddErrorTokenIsCancelled("token is Cancelled!");
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        if (token.IsCancellationRequested)
                            return retVal.AddErrorTokenIsCancelled("token is Cancelled!");
                        var req = await AsyncConnection.Table<U>()
                             .Where(x => x.Guid == del.Guid)
                            ?.FirstOrDefaultAsync();
                        if (req == null)
                            return retVal;

                        if (del.DeliveryStatus)
                            req.ServerStatus = ServerStatusForClient.DeliverySaved;
                        else
                            req.ServerStatus = ServerStatusForClient.DeliveryNotSaved;
                        // Stamped with this machine's local time when the reply is stored, not
                        // with a time taken from del.
                        req.DeliveryDate = DateTime.Now;
                        req.DeliveryId = del.DeliveryId; // result
                        req.DeliveryMessage = del.Message; // result
                        req.DeliveryShortMessage = del.ShortMessage; // result

                        await AsyncConnection.InsertOrReplaceAsync(req);

                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                }
                catch (OperationCanceledException ex)
                {
                    retVal.AddReturnedValue(ex);
                }
                catch (Exception ex)
                {
                    // Same count as in SetSaveResult: a tryCount of 0 allows two attempts, at 0
                    // and at -1.
                    if (tryCount >= 0)
                    {
                        await Task.Delay(1000);
                        return await SetDelivery(del, token, --tryCount, tranName);
                    }
                    else
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        retVal.AddReturnedValue(ex);
                    }

                }
                return retVal;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, both when no row matches and when the query throws, so
        /// callers must check for null.
        /// </summary>
        public virtual async Task<List<T>> GetAllNotSentAsync()
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);

            using (var perf = new PerfMonitor("GetAllNotSentAsync"))
            {
                try
                {
                    // The Request.Status values are cast to ServerStatusForClient, so the test
                    // compares underlying numbers; a null status counts as not sent.
                    var res = await AsyncConnection.Table<U>()
                         .Where(x => x.ServerStatus == null ||
                                (x.ServerStatus != (ServerStatusForClient)Request.Status.Saved &&
                                x.ServerStatus != (ServerStatusForClient)Request.Status.SentToHost &&
                                x.ServerStatus != (ServerStatusForClient)Request.Status.Success &&
                                x.ServerStatus != (ServerStatusForClient)Request.Status.Failed))
                        .ToListAsync();
                    if (res == null || res.Count <= 0)
                        return null;
                    // MapFromDatabase.MapList converts the U rows into the list of T returned to
                    // the caller.
                    return MapFromDatabase.MapList(res);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
    }
}
