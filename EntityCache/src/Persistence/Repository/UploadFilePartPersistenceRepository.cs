/*
 * Keeps the parts of files to be uploaded in a local SQLite table, one row per part holding its
 * order, owning file, sent flag, retry count, next-try time and payload bytes. Parts are picked up
 * by GetLastFilePartAsync when unsent and due, flagged by SetSentAsync or given a new due time by
 * SetRetryAsync, and counted, listed in order or deleted per file through the FileId column. Most
 * database calls hold the shared Locks.DbSemaphore; the count, file-id and byte lookups run
 * without it. Failures are logged and turned into null, zero, Guid.Empty or an error-carrying
 * ReturnedSaveFuncInfo instead of being thrown, except the disposed checks. The nested mapper
 * converts rows to business objects and back without the byte payload.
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
using SQLite;

namespace EntityCache.Persistence.Repository
{
    public class UploadFilePartPersistenceRepository : PersistenceRepository<UploadFilePartBusiness, UploadFilePart>, IUploadFilePartRepository
    {
        /// <summary>
        /// One mapper instance serves both MapFromDatabase and MapToDatabase; Dispose sets it to
        /// null, so both properties return null afterwards.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        
        public UploadFilePartPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
        }

        /// <summary>
        /// Returns the mapped part with the given Guid, or null when no row matches, since the
        /// mapper turns a null row into null.
        /// </summary>
        public async Task<UploadFilePartBusiness> GetAsync(Guid id)
        {
            using (var pm = new PerfMonitor(nameof(GetAsync)))
            {
                try
                {
                    await Locks.DbSemaphore.WaitAsync().ConfigureAwait(false);
                    try
                    {
                        // Unlike the other methods, this disposed check sits inside the try after
                        // the lock is taken, so a disposed repository releases the semaphore, logs
                        // the exception and yields null instead of throwing.
                        if (IsDisposed)
                        {
                            throw new ObjectDisposedException(GetType().Name);
                        }

                        var entityFile = await AsyncConnection.Table<UploadFilePart>().FirstOrDefaultAsync(w => w.Guid == id).ConfigureAwait(false);

                        return MapFromDatabase.Map(entityFile, null);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GetAsync));
                    // Callers get null both for a missing part and for a failed query.
                    return null;
                }
            }
        }

        /// <summary>
        /// Get unsent FileParts whose next try is due, oldest first
        /// </summary>
        /// <param name="top">Number of Parts to take</param>
        /// <returns>List of Parts in database</returns>
        public async Task<List<UploadFilePartBusiness>> GetLastFilePartAsync(int top)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(GetLastFilePartAsync)))
                try
                {
                    await Locks.DbSemaphore.WaitAsync().ConfigureAwait(false);
                    try
                    {
                        // DateTime.Now is local time, so the NextTry values written by
                        // SetRetryAsync have to be local times for this due-check to compare like
                        // with like. Ordering by NextTry before Take means the parts waiting
                        // longest come first: with top 10 and 25 due parts, the 10 earliest
                        // NextTry rows are returned.
                        var entityFilePart = await AsyncConnection.Table<UploadFilePart>()
                            .Where(w => w.IsSent == false && w.NextTry <= DateTime.Now)
                            .OrderBy(o => o.NextTry)
                            .Take(top)
                            .ToListAsync().ConfigureAwait(false);

                        return MapFromDatabase.MapList(entityFilePart);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GetLastFilePartAsync));
                    return null;
                }
        }

        /// <summary>
        /// Clears IsSent on every part of one file, so all of them become eligible again in
        /// GetLastFilePartAsync once their NextTry is due.
        /// </summary>
        public async Task ResetSentAsync(Guid fileId, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(ResetSentAsync)))
                try
                {
                    await Locks.DbSemaphore.WaitAsync().ConfigureAwait(false);
                    try
                    {
                        await AsyncConnection.ExecuteAsync("UPDATE UploadFilePart Set IsSent=0 WHERE FileId = ?", fileId).ConfigureAwait(false);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    // The inner finally has already released the lock before any exception reaches
                    // the catch below, so the retry can take it again.
                    return;
                }
                catch (Exception ex)
                {
                    // Each retry runs one second later with the count lowered by one, so tryCount
                    // 2 allows up to three attempts. The log call still runs after the retry
                    // returns, so every failed attempt is logged, including one followed by a
                    // successful retry.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000).ConfigureAwait(false);
                        await ResetSentAsync(fileId, --tryCount, tranName).ConfigureAwait(false);
                    }

                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(ResetSentAsync));
                }
        }

        /// <summary>
        /// Counts every part of the file, sent or not; a failure reports 0, the same as a file with
        /// no parts.
        /// </summary>
        public async Task<int> GetTotalPartCountAsync(Guid fileId)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(GetTotalPartCountAsync)))
                try
                {
                    return await AsyncConnection.Table<UploadFilePart>().CountAsync(w => w.FileId == fileId).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GetTotalPartCountAsync));
                    return 0;
                }
        }

        /// <summary>
        /// Paired with GetTotalPartCountAsync: when both counts are equal and non-zero, every part
        /// of the file is flagged as sent. A failure reports 0.
        /// </summary>
        public async Task<int> GetPartSentCountAsync(Guid fileId)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(GetPartSentCountAsync)))
                try
                {
                    return await AsyncConnection.Table<UploadFilePart>().CountAsync(w => w.FileId == fileId && w.IsSent).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GetPartSentCountAsync));
                    return 0;
                }
        }

        /// <summary>
        /// Builds one file name per part, sorted by Order, from the part's Guid plus the ".tmp"
        /// suffix.
        /// </summary>
        public async Task<List<string>> GetFileOrderAsync(Guid fileId)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(GetFileOrderAsync)))
                try
                {
                    await Locks.DbSemaphore.WaitAsync().ConfigureAwait(false);
                    try
                    {
                        // guids is a lazy projection over the fetched list, so it is enumerated
                        // twice below, once by Count() and once by AddRange; the list itself is
                        // read from the database only once.
                        var guids = (await AsyncConnection.Table<UploadFilePart>().Where(w => w.FileId == fileId).OrderBy(o => o.Order).ToListAsync().ConfigureAwait(false)).Select(s => s.Guid);
                        var fileNames = new List<string>(guids.Count());
                        // Guid concatenation uses its default hyphenated text, so each name has
                        // the form xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.tmp.
                        fileNames.AddRange(guids.Select(x => x + ".tmp"));

                        return fileNames;
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GetFileOrderAsync));
                    // null, not an empty list, signals a failure; a file with no parts yields an
                    // empty list.
                    return null;
                }
        }

        /// <summary>
        /// Deletes every part row of the file, retrying once a second while tryCount stays above
        /// zero; the returned info carries the last exception only when all attempts failed.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> RemoveAllAsync(Guid fileid, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(RemoveAllAsync)))
            {
                var ret = new ReturnedSaveFuncInfo();
                // The lock is taken outside the try, so the finally below releases it exactly once
                // per successful WaitAsync on every path.
                await Locks.DbSemaphore.WaitAsync().ConfigureAwait(false);

                try
                {
                    await AsyncConnection.Table<UploadFilePart>().DeleteAsync(w => w.FileId == fileid).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    if (tryCount > 0)
                    {
                        // The lock is let go for the retry, which takes it itself, and taken
                        // back for the release in finally.
                        Locks.DbSemaphore.Release();
                        try
                        {
                            await Task.Delay(1000).ConfigureAwait(false);
                            // The retry's result, success or failure, is what this call returns;
                            // the nested finally re-takes the lock before the outer finally
                            // releases it, keeping the semaphore count balanced.
                            return await RemoveAllAsync(fileid, --tryCount, tranName).ConfigureAwait(false);
                        }
                        finally
                        {
                            await Locks.DbSemaphore.WaitAsync().ConfigureAwait(false);
                        }
                    }

                    // Reached only when tryCount is zero, so only the final failed attempt is
                    // logged here.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(RemoveAllAsync));
                    ret.AddReturnedValue(ex);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }

                return ret;
            }
        }

        /// <summary>
        /// Marks a single part as sent by its own Guid, with the same lock hand-off and one-second
        /// retry scheme as RemoveAllAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSentAsync(Guid filePart, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(SetSentAsync)))
            {
                var ret = new ReturnedSaveFuncInfo();
                await Locks.DbSemaphore.WaitAsync().ConfigureAwait(false);

                try
                {
                    await AsyncConnection.ExecuteAsync("UPDATE UploadFilePart Set IsSent=1 WHERE Guid = ?", filePart).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    if (tryCount > 0)
                    {
                        // The lock is let go for the retry, which takes it itself, and taken
                        // back for the release in finally.
                        Locks.DbSemaphore.Release();
                        try
                        {
                            await Task.Delay(1000).ConfigureAwait(false);
                            // With tryCount 3 the update is tried up to four times, about one
                            // second apart, before the error is put into the result.
                            return await SetSentAsync(filePart, --tryCount, tranName).ConfigureAwait(false);
                        }
                        finally
                        {
                            await Locks.DbSemaphore.WaitAsync().ConfigureAwait(false);
                        }
                    }

                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(SetSentAsync));
                    ret.AddReturnedValue(ex);
                }
                finally
                {
                    Locks.DbSemaphore.Release();
                }

                return ret;
            }
        }

        /// <summary>
        /// Looks up which file a part belongs to; a failed query gives Guid.Empty.
        /// </summary>
        public async Task<Guid> GetFileIdAsync(Guid filePart)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(GetFileIdAsync)))
            {
                try
                {
                    return await AsyncConnection.ExecuteScalarAsync<Guid>("SELECT FileId FROM UploadFilePart WHERE Guid=?", filePart).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GetFileIdAsync));
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// Inserts a new part row with its payload; when bytes is null the payload is read from an
        /// existing row with the same Guid via GetBytesAsync.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(UploadFilePartBusiness item, byte[] bytes, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(SaveAsync)))
                try
                {
                    // The mapper does not copy Bytes, so the payload has to be set on the row here
                    // after mapping. A null item throws in this block and goes through the retry
                    // path like a database failure.
                    var dbobject = MapToDatabase.Map(item, null);
                    // This read happens before the semaphore is taken, and GetBytesAsync does not
                    // take it either.
                    dbobject.Bytes = bytes ?? await GetBytesAsync(item.Guid).ConfigureAwait(false);

                    await Locks.DbSemaphore.WaitAsync().ConfigureAwait(false);
                    try
                    {
                        await AsyncConnection.InsertAsync(dbobject).ConfigureAwait(false);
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
                        await Task.Delay(1000).ConfigureAwait(false);
                        // The retry passes the original bytes argument, so a null payload is
                        // looked up again on each attempt.
                        return await SaveAsync(item, bytes, --tryCount, tranName).ConfigureAwait(false);
                    }

                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(SaveAsync));
                    // Only the final failure is logged, and it is reported through the returned
                    // info rather than thrown.
                    return new ReturnedSaveFuncInfo(ex, "", nameof(SaveAsync));
                }
        }

        /// <summary>
        /// Reads the whole row to get the payload; both a missing row and a failed query return
        /// null.
        /// </summary>
        public async Task<byte[]> GetBytesAsync(Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(GetBytesAsync)))
            {
                try
                {
                    var entityFilePart = await AsyncConnection.Table<UploadFilePart>().FirstOrDefaultAsync(p => p.Guid == guid).ConfigureAwait(false);
                    return entityFilePart?.Bytes;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(GetBytesAsync));
                    return null;
                }
            }
        }

        /// <summary>
        /// The DateTime argument is written as its Ticks value straight into NextTry, so it must
        /// match how that column is stored for the comparison in GetLastFilePartAsync to hold.
        /// Passing DateTime.Now.AddMinutes(5) keeps the part out of GetLastFilePartAsync for five
        /// minutes.
        /// </summary>
        public async Task SetRetryAsync(DateTime addMinutes, Guid guid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using (var pm = new PerfMonitor(nameof(SetRetryAsync)))
                try
                {
                    await Locks.DbSemaphore.WaitAsync().ConfigureAwait(false);
                    try
                    {
                        await AsyncConnection.ExecuteAsync("Update UploadFilePart SET NextTry=? WHERE Guid=?", addMinutes.Ticks, guid).ConfigureAwait(false);
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    return;
                }
                catch (Exception ex)
                {
                    // No retry here; a failure leaves the old NextTry in place and is only logged.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(SetRetryAsync));
                    return;
                }
        }
        
        #region Dispose
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Setting IsDisposed before the cleanup makes repeated calls return at once, and every
        /// method except GetAsync checks the flag before doing any work.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) { return; }
                IsDisposed = true;

                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(Dispose));
            }
        }
        #endregion

        /// <summary>
        /// Converts rows read from the table into business objects; it returns null after Dispose.
        /// </summary>
        public override PacketParser.Mapping.IItemMapper<UploadFilePart, UploadFilePartBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }
        /// <summary>
        /// Converts business objects into rows for insertion; it returns null after Dispose.
        /// </summary>
        public override PacketParser.Mapping.IItemMapper<UploadFilePartBusiness, UploadFilePart> MapToDatabase
        {
            get { return Mapper; }
        }

        /// <summary>
        /// Copies the same seven fields in both directions and leaves out Bytes, so payloads move
        /// only through SaveAsync and GetBytesAsync.
        /// </summary>
        private class mapper : PacketParser.Mapping.IItemMapper<UploadFilePartBusiness, UploadFilePart>, PacketParser.Mapping.IItemMapper<UploadFilePart, UploadFilePartBusiness>
        {
            public UploadFilePart Map(UploadFilePartBusiness source, UploadFilePart destination = null)
            {
                try
                {
                    // A null source gives null even when a destination object was passed in.
                    if (source == null)
                    {
                        destination = null;
                    }
                    else
                    {
                        destination = destination ?? new UploadFilePart();
                        destination.Guid = source.Guid;
                        destination.Modified = source.Modified;
                        destination.Order = source.Order;
                        destination.FileId = source.FileId;
                        destination.RetryCount = source.RetryCount;
                        destination.IsSent = source.IsSent;
                        destination.NextTry = source.NextTry;
                    }

                }
                catch (Exception ex)
                {
                    // An exception is logged and the partly filled destination is still returned.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(Map));
                }

                return destination;
            }

            public UploadFilePartBusiness Map(UploadFilePart source, UploadFilePartBusiness destination = null)
            {
                try
                {
                    // A null row maps to null, which is how GetAsync reports a missing part.
                    if (source == null)
                    {
                        destination = null;
                    }
                    else
                    {
                        destination = destination ?? new UploadFilePartBusiness();
                        destination.Guid = source.Guid;
                        destination.Modified = source.Modified;
                        destination.Order = source.Order;
                        destination.FileId = source.FileId;
                        destination.RetryCount = source.RetryCount;
                        destination.IsSent = source.IsSent;
                        destination.NextTry = source.NextTry;
                    }

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "", nameof(Map));
                }

                return destination;
            }

            public List<UploadFilePart> MapList(IEnumerable<UploadFilePartBusiness> source, List<UploadFilePart> destination = null)
            {
                // The list conversion is handed to MapperUtilities, which uses this mapper for
                // each item.
                return PacketParser.Mapping.MapperUtilities.MapList(source, this, destination);
            }

            public List<UploadFilePartBusiness> MapList(IEnumerable<UploadFilePart> source, List<UploadFilePartBusiness> destination = null)
            {
                return PacketParser.Mapping.MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
