/*
 * Caches product groups in a Guid-keyed timing cache in front of a product group database
 * repository. GetAllAsync loads the cache and then links each group into its parent's child
 * collection. The name and full-code lookups search that list first, query the database only on a
 * miss, and hand database results to the timing cache. Next-code generation and the search
 * overload go straight to the database. Lookup errors are logged and return null or an empty list,
 * while HasImageAsync logs and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Cache.Repository;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository
{
    /// <inheritdoc />
    public class PrdGroupCacheRepository : CacheRepository<PrdGroupBusiness>, IProductGroupRepository
    {
        /// <summary>
        /// This private field hides the inherited DbRepository inside this class and gives it the
        /// product group type, so group-specific queries need no cast.
        /// </summary>
        private IProductGroupRepository DbRepository;

        /// <inheritdoc />
        public PrdGroupCacheRepository(IProductGroupRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            DbRepository = dbRepository;
            TimingCache = new TimingCache<Guid, PrdGroupBusiness>(Mapper, CachingTime);
        }

        /// <inheritdoc />
        protected override TimingCache<Guid, PrdGroupBusiness> TimingCache { get; set; }

        /// <inheritdoc />
        public async Task<List<PrdGroupBusiness>> GetListByGrpNameAsync(string name)
        {
            var Monitor = new PerfMonitor();
            try
            {
                if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
                // Matches groups whose name contains the given text, using a case-sensitive
                // comparison. Any match is returned without querying the database.
                var ret1 = (await GetAllAsync()).Where(x => x.Name.Contains(name)).ToList();
                if (ret1.Any()) return ret1;
                // On a miss, each database result is passed to TimingCache.UpdateTime under its
                // own Guid.
                var ret = await DbRepository.GetListByGrpNameAsync(name);
                if (ret != null)
                    foreach (var r in ret)
                        TimingCache.UpdateTime(r.Guid, r);
                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Errors, including a null name reaching Contains, are logged and give null rather
                // than an empty list.
                return null;
            }
            finally
            {
                Monitor.Dispose();
            }
        }

        /// <inheritdoc />
        public async Task<PrdGroupBusiness> GetAsync(long fullCode)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            var Monitor = new PerfMonitor();
            try
            {
                // The first cached group with an equal FullCode wins, and the database is queried
                // only when none matches.
                var ret1 = (await GetAllAsync()).FirstOrDefault(x => x.FullCode == fullCode);
                if (ret1 != null) return ret1;
                var ret = await DbRepository.GetAsync(fullCode);
                if (ret != null) TimingCache.UpdateTime(ret.Guid, ret);
                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                Monitor.Dispose();
            }
        }

        /// <inheritdoc />
        public Task<long> GetNextCodeAsync(Guid parent)
        {
            // The next code under the given parent always comes from the database.
            return DbRepository.GetNextCodeAsync(parent);
        }

        /// <inheritdoc />
        public Task<List<PrdGroupBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // This overload runs the search in the database, not in the cached list.
            return DbRepository.GetAllAsync(search, token, getStatusFalse);
        }

        /// <inheritdoc />
        public override IItemMapper<PrdGroupBusiness, PrdGroupBusiness> Mapper => PrdGroupMapper.Instance;

        /// <inheritdoc />
        public override async Task<List<PrdGroupBusiness>> GetAllAsync()
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            var Monitor = new PerfMonitor(nameof(GetAllAsync), $"CacheRepository.GetAll_{typeof(PrdGroupBusiness)}");
            try
            {
                // Fills the timing cache before it is read, so the lookups above see loaded
                // groups.
                await LoadCacheAsync();
                var ret = TimingCache.GetAll();
                // Each group with a parent is added to the parent's _PrdGroupBusinesses under its
                // own Guid. For example, a group B whose ParentGuid equals A.Guid becomes one of
                // A's children. TryAdd keeps repeated calls from adding duplicates, and a group
                // whose parent is not in the list stays unlinked. Each parent search scans the
                // whole list.
                foreach (var itm in ret)
                    if (itm.ParentGuid != Guid.Empty)
                        ret.FirstOrDefault(x => x.Guid == itm.ParentGuid)?._PrdGroupBusinesses.TryAdd(itm.Guid, itm);

                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Returning an empty list on error makes the name and code lookups fall through to
                // the database.
                return new List<PrdGroupBusiness>();
            }
            finally
            {
                Monitor.Dispose();
            }
        }

        /// <inheritdoc />
        public async Task<bool> HasImageAsync(string fileName)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            var Monitor = new PerfMonitor();
            try
            {
                var ret = await GetAllAsync();
                // Returns true when at least one cached group's Pic equals fileName exactly.
                return ret.Count(w => w.Pic == fileName) > 0;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // Unlike the lookups above, this method rethrows after logging.
                throw;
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
                // A second Dispose call does nothing.
                if (IsDisposed) return;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
