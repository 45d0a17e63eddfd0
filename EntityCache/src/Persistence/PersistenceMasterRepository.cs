/*
 * Stores rows of database type U grouped under a master Guid in SQLite, mapping them to and from
 * domain type T through two mappers that subclasses supply. Saving stamps each row with the master
 * Guid and inserts or replaces the rows one at a time, removing deletes every row for a master
 * Guid, and reading fetches those rows and maps them back. Save and remove retry after a
 * one-second pause while the try counter is non-negative, and report failure inside
 * ReturnedSaveFuncInfo instead of throwing. Save, remove and read first check IsDisposed, and
 * Dispose drops the shared connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Core;
using EntityCache.Persistence;
using Newtonsoft.Json;
using Nito.AsyncEx;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Mapping;
using SQLite;

namespace EntityCache.Persistence
{
    internal abstract class PersistenceMasterRepository<T, U> : IPersistenceMasterRepository<T>, IDisposable
        where T : class, new()
        where U : class, IHasMasterGuid, IHasGuid, new()
    {
        /// <summary>
        /// Turns stored rows back into domain items; used by GetAllAsync and by SaveAsync when it
        /// retries.
        /// </summary>
        public abstract IItemMapper<U, T> MapFromDatabase { get; }
        public abstract IItemMapper<T, U> MapToDatabase { get; }

        protected SQLiteAsyncConnection AsyncConnection { get; private set; }


        public int DbCount
        {
            // AsyncContext.Run blocks the calling thread until the async count finishes, so this
            // property is synchronous.
            get { return AsyncContext.Run(() => AsyncConnection.Table<U>().CountAsync()); }
        }

        public PersistenceMasterRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            AsyncConnection = asyncConnection;
            Context = context;
        }

        public WebContextHolder Context { get; private set; }

        public virtual async Task<ReturnedSaveFuncInfo> SaveAsync(List<T> items, Guid MasterGuid, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (var p = new PerfMonitor("SaveAsync"))
            {
                List<U> mappedItems = null;
                try
                {
                    // A null or empty list skips the database and still reports success.
                    if (items?.Count() > 0)
                    {
                        mappedItems = MapToDatabase.MapList(items.ToList());
                        foreach (var Item in mappedItems)
                        {
                            // Rows without an identity get a fresh Guid; rows that already have
                            // one keep it.
                            if (Item.Guid == Guid.Empty)
                            {
                                Item.Guid = Guid.NewGuid();
                            }
                            Item.MasterGuid = MasterGuid;
                            // Rows are written one by one, so a failure partway leaves the earlier
                            // rows stored; a retry overwrites rows that share a primary key
                            // instead of duplicating them.
                            await AsyncConnection.InsertOrReplaceAsync(Item);
                        }
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (ThreadAbortException ex)
                {
                    // The counter is checked before it is decremented, so tryCount 2 gives up to
                    // four attempts: 2, 1, 0 and then -1, at which point the failure is returned.
                    if (tryCount >= 0)
                    {
                        await Task.Delay(1000);
                        // Already-mapped rows are mapped back to T so the retry maps them again;
                        // if mapping itself failed, mappedItems is still null and the original
                        // items are resent.
                        return await SaveAsync(mappedItems != null ? MapFromDatabase.MapList(mappedItems) : items, MasterGuid, --tryCount, tranName);
                    }
                    return new ReturnedSaveFuncInfo(ex);
                }
                catch (Exception ex)
                {
                    if (tryCount >= 0)
                    {
                        await Task.Delay(1000);
                        return await SaveAsync(mappedItems != null ? MapFromDatabase.MapList(mappedItems) : items, MasterGuid, --tryCount, tranName);
                    }
                    // Only the final failure of ordinary exceptions is logged; earlier attempts
                    // are silent.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        public virtual async Task<ReturnedSaveFuncInfo> RemoveAsync(Guid MasterGuid, short trycount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            using (var p = new PerfMonitor("RemoveAsync"))
            {
                try
                {
                    // Deletes every row for this master Guid in one statement; zero matching rows
                    // still counts as success.
                    await AsyncConnection.Table<U>().DeleteAsync(x => x.MasterGuid == MasterGuid);
                    return new ReturnedSaveFuncInfo();
                }
                catch (ThreadAbortException ex)
                {
                    // Same retry count as SaveAsync: attempts continue until the counter drops
                    // below zero.
                    if (trycount >= 0)
                    {
                        await Task.Delay(1000);
                        return await RemoveAsync(MasterGuid, --trycount, tranName);
                    }
                    return new ReturnedSaveFuncInfo(ex);
                }
                catch (Exception ex)
                {
                    if (trycount >= 0)
                    {
                        await Task.Delay(1000);
                        return await RemoveAsync(MasterGuid, --trycount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
            }
        }

        public virtual async Task<List<T>> GetAllAsync(Guid MasterGuid)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // Records how far the read got, so the log entry can tell a failed query (1) from a
            // failed mapping (2).
            int line = 0;
            using (var p = new PerfMonitor("GetAllAsync"))
            {
                try
                {
                    line = 1;
                    var dbitems = await AsyncConnection?.Table<U>()?.Where(x => x.MasterGuid == MasterGuid)?.ToListAsync();
                    line = 2;
                    return MapFromDatabase.MapList(dbitems);
                }
                catch (ThreadAbortException)
                {
                    // Failures return null rather than an empty list, so callers must tell "no
                    // rows" from "read failed".
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex,"Line:"+line.ToString()+"//"+"MapFromDatabase is null:"+(MapFromDatabase == null).ToString());
                    return null;
                }
            }
        }

        [SQLite.Ignore]
        [System.Xml.Serialization.XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }


        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // Set before closing so any later call throws ObjectDisposedException instead of
                // using a closed connection.
                IsDisposed = true;
                var connection = AsyncConnection;
                // The close runs on a background task and is not awaited, so Dispose returns
                // before the connection is actually closed.
                Task.Run(() => connection?.CloseAsync());
                AsyncConnection = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
