/*
 * Stores and reads key/value settings in a local SQLite table, converting between the business
 * object and the table row through one private mapper. GetAsync reads without any lock, while
 * RemoveAsync and RemoveRangeAsync take the shared Locks.DbSemaphore before writing and retry on
 * failure. SaveAsync wraps a key and value in a business object and hands it to the base class
 * overload. Every public operation checks IsDisposed first. Dispose drops the mapper, so nothing
 * should be mapped after it.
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
using System.Threading.Tasks;

namespace EntityCache.Persistence.Repository
{
    internal class LocalSettingPersistenceRepository : PersistenceNoGuidRepository<LocalSettingBusiness, LocalSetting>, ILocalSettingRepository
    {
        public LocalSettingPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
        }

        /// <summary>
        /// One instance serves both mapping directions; MapFromDatabase and MapToDatabase cast this
        /// same object to each interface.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        /// <summary>
        /// Lookup is an exact match on Key, so "Theme" and "theme" are different settings.
        /// </summary>
        public async Task<string> GetAsync(string key)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    LocalSetting item = await this.AsyncConnection.Table<LocalSetting>().FirstOrDefaultAsync(x => x.Key == key);
                    // A missing key gives an empty string, not null, so callers can tell "not
                    // stored" from a failed read.
                    return item?.Value ?? "";
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Null here means the query threw and the error was logged; it is not retried,
                    // unlike the remove methods.
                    return null;
                }
        }

        /// <summary>
        /// Only name and value are set on the business object; tryCount and tranName pass through
        /// unchanged to the base SaveAsync.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SaveAsync(string name, string value, short tryCount, string tranName)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            return this.SaveAsync(new LocalSettingBusiness
            {
                Key = name,
                Value = value
            }, tryCount, tranName);
        }

        public async Task<ReturnedSaveFuncInfo> RemoveAsync(string name, short tryCount, string tranName)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    // The wait is inside the outer try, so an exception while waiting goes to the
                    // retry path without a Release.
                    await Locks.DbSemaphore.WaitAsync();
                    try
                    {
                        // Deletes every row whose Key equals name; no matching row is not an error
                        // and still returns an empty result.
                        await this.AsyncConnection.Table<LocalSetting>().DeleteAsync(x => x.Key == name);
                    }
                    finally
                    {
                        // Releasing in finally lets the retry in the catch block acquire the
                        // semaphore again rather than find it still held by this call.
                        Locks.DbSemaphore.Release();
                    }
                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    // Retries after one second with one fewer attempt, so tryCount 3 allows up to
                    // four tries in all. The retry's result is returned.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await this.RemoveAsync(name, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
        }

        public async Task<ReturnedSaveFuncInfo> RemoveRangeAsync(IEnumerable<LocalSettingBusiness> items, short tryCount, string tranName)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            using (PerfMonitor monitor = new PerfMonitor())
                try
                {
                    // The whole batch holds the semaphore once, not once per item.
                    await Locks.DbSemaphore.WaitAsync();

                    try
                    {
                        // All deletes run in one SQLite savepoint, so a failure partway rolls back
                        // the earlier deletes and the retry starts from the same state.
                        await this.AsyncConnection.RunInSavepointAsync((tran) =>
                        {
                            foreach (var item in items)
                            {
                                // Only each item's Key is used; its Value is ignored. Items is
                                // enumerated again on every retry.
                                tran.Table<LocalSetting>().Delete(x => x.Key == item.Key);
                            }
                        });
                    }
                    finally
                    {
                        Locks.DbSemaphore.Release();
                    }

                    return new ReturnedSaveFuncInfo();
                }
                catch (Exception ex)
                {
                    // Same countdown as RemoveAsync: one-second pause, then the whole batch is
                    // tried again with tryCount reduced by one.
                    if (tryCount > 0)
                    {
                        await Task.Delay(1000);
                        return await this.RemoveRangeAsync(items, --tryCount, tranName);
                    }
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return new ReturnedSaveFuncInfo(ex);
                }
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// A second call returns at once. Errors during disposal are logged and not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (this.IsDisposed)
                    return;
                this.IsDisposed = true;
                // After this, both mapping properties return null, because casting a null
                // reference gives null.
                this.Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override IItemMapper<LocalSetting, LocalSettingBusiness> MapFromDatabase
        {
            get
            {
                return (IItemMapper<LocalSetting, LocalSettingBusiness>)this.Mapper;
            }
        }

        public override IItemMapper<LocalSettingBusiness, LocalSetting> MapToDatabase
        {
            get
            {
                return (IItemMapper<LocalSettingBusiness, LocalSetting>)this.Mapper;
            }
        }

        private class mapper : IItemMapper<LocalSettingBusiness, LocalSetting>, IItemMapper<LocalSetting, LocalSettingBusiness>
        {
            public LocalSetting Map(LocalSettingBusiness source, LocalSetting destination = null)
            {
                try
                {
                    // A null source yields null even when a destination was passed in; the passed
                    // object is left untouched.
                    if (source == null)
                    {
                        destination = null;
                    }
                    else
                    {
                        if (destination == null)
                            destination = new LocalSetting();
                        // Only Key and Value are copied, overwriting those fields on a supplied
                        // destination.
                        destination.Key = source.Key;
                        destination.Value = source.Value;
                    }
                }
                catch (Exception ex)
                {
                    // On failure the destination is still returned, possibly with only Key set.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public LocalSettingBusiness Map(LocalSetting source, LocalSettingBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                    }
                    else
                    {
                        if (destination == null)
                            destination = new LocalSettingBusiness();
                        destination.Key = source.Key;
                        destination.Value = source.Value;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }

            public List<LocalSetting> MapList(IEnumerable<LocalSettingBusiness> source, List<LocalSetting> destination = null)
            {
                // Each element is converted by this mapper's single-item Map; how destination is
                // filled is decided by MapperUtilities.
                return MapperUtilities.MapList<LocalSettingBusiness, LocalSetting>(source, this, destination);
            }

            public List<LocalSettingBusiness> MapList(IEnumerable<LocalSetting> source, List<LocalSettingBusiness> destination = null)
            {
                return MapperUtilities.MapList<LocalSetting, LocalSettingBusiness>(source, this, destination);
            }
        }
    }
}
