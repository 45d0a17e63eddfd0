/*
 * Keeps local settings as name-to-string pairs in a concurrent dictionary in front of a local
 * setting database repository. Reads check the dictionary first and fill it from the database on a
 * miss. Saves and removals write to the database and then drop the dictionary entry, and RemoveAll
 * clears the dictionary before calling the base. A timing cache of LocalSettingBusiness is also
 * built for the base class. Read, remove and RemoveAll errors are logged and returned as null or a
 * failed result, while SaveAsync lets database errors reach the caller.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Cache.Repository;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository
{
    /// <summary>
    ///     مخزن تنظیمات محلی در حافظه
    /// </summary>
    public class LocalSettingCacheRepository : CacheRepositoryNoGuiId<LocalSettingBusiness, string>, ILocalSettingRepository
    {
        /// <summary>
        /// Holds setting values keyed by name. Only non-null database results are added, so a
        /// missing setting is looked up in the database again on every read.
        /// </summary>
        private ConcurrentDictionary<string, string> entities = new ConcurrentDictionary<string, string>();
        private ILocalSettingRepository dbRepository;

        /// <inheritdoc />
        public LocalSettingCacheRepository(ILocalSettingRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            this.dbRepository = dbRepository ?? throw new ArgumentNullException(nameof(dbRepository));
            TimingCache = new PacketParser.Caching.TimingCache<string, LocalSettingBusiness>(Mapper, CachingTime);
        }

        /// <inheritdoc />
        protected override PacketParser.Caching.TimingCache<string, LocalSettingBusiness> TimingCache { get; set; }

        /// <inheritdoc />
        public async Task<string> GetAsync(string key)
        {
            var Monitor = new PerfMonitor();
            // LineNo records the last step reached so that the error log shows where a failure
            // happened. For example, an exception thrown inside the database call is logged as
            // Line:5.
            var LineNo = 0;
            try
            {
                LineNo = 1;
                // A hit whose value is null falls through to the database.
                if (entities.TryGetValue(key, out var val) && val != null)
                    return val;

                LineNo = 5;
                var ret = await dbRepository.GetAsync(key);
                LineNo = 6;
                if (ret != null)
                {
                    LineNo = 7;
                    // The entry is removed and then added, which replaces any value another caller
                    // stored since the lookup. TryAdd can still lose to a concurrent add, and in
                    // that case the other caller's value stays.
                    entities.TryRemove(key, out _);
                    LineNo = 8;
                    entities.TryAdd(key, ret);
                }
                LineNo = 9;
                return ret;
            }
            catch (Exception ex)
            {
                // The log includes IsDisposed. After Dispose the dictionary and repository are
                // null, so a read fails here with a null reference.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{LineNo}//IsDisposed:{IsDisposed}");
                // On any failure the caller gets null, which is the same result as a setting that
                // does not exist.
                return default(string);
            }
            finally
            {
                Monitor.Dispose();
            }
        }

        /// <inheritdoc />
        public async Task<ReturnedSaveFuncInfo> SaveAsync(string name, string value, short tryCount, string tranName)
        {
            // Writes go straight to the database and then drop the local entry, so the next read
            // fetches the saved value from the database.
            var res = await dbRepository.SaveAsync(name, value, tryCount, tranName);
            // If the database save throws, the exception reaches the caller and the cached entry
            // is left in place.
            entities.TryRemove(name, out _);
            return res;
        }

        /// <inheritdoc />
        public async Task<ReturnedSaveFuncInfo> RemoveAsync(string name, short tryCount, string tranName)
        {
            var Monitor = new PerfMonitor();
            try
            {
                // The result of the database removal is discarded. A new success result is
                // returned whenever no exception is thrown.
                await dbRepository.RemoveAsync(name, tryCount, tranName);
                entities.TryRemove(name, out _);
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
            finally
            {
                Monitor.Dispose();
            }
        }

        /// <inheritdoc />
        public override IItemMapper<LocalSettingBusiness, LocalSettingBusiness> Mapper => LocalSettingMapper.Instance;

        /// <inheritdoc />
        public override async Task<ReturnedSaveFuncInfo> RemoveAllAsync(short tryCount, string tranName)
        {
            var Monitor = new PerfMonitor();
            try
            {
                // The dictionary is cleared before the base removal runs. If that removal fails,
                // later reads still go back to the database.
                entities.Clear();
                return await base.RemoveAllAsync(tryCount, tranName);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
            finally
            {
                Monitor.Dispose();
            }
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Later calls that use these fields fail with null references. GetAsync logs and
                // returns null in that case, while SaveAsync throws.
                entities = null;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
