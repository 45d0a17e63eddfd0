/*
 * Caches payment (Pardakht) records on top of the generic cached entity repository: item lookups
 * go through the base timing cache, while the report, number and direct-read queries go straight
 * to the database repository. The query methods first throw ObjectDisposedException after
 * disposal. NextId2Async picks the next payment number from the database, then from the user's
 * last saved number, then falls back to 1. Dispose clears the typed repository handle before the
 * base cleanup.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business;
using EntityCache.Cache.Repository;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository
{
    /// <inheritdoc />
    public class PardakhtCacheRepository : CacheEntityRepository<PardakhtBusiness, PardakhtReportBusiness>, IPardakhtRepository
    {
        /// <inheritdoc />
        public PardakhtCacheRepository(IPardakhtRepository dbRepository, int CachingTimeSeconds)
            : base(dbRepository, CachingTimeSeconds)
        {
            // Runs after the base constructor has stored the repository.
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // The monitor is disposed in finally, so timing ends whether or not construction logs
            // an error.
            var Monitor = new PerfMonitor();
            try
            {
                // The ArgumentNullException is caught and logged below, so a null repository does
                // not stop construction and leaves DbRepository null.
                DbRepository = dbRepository ?? throw new ArgumentNullException(nameof(dbRepository));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                Monitor.Dispose();
            }
        }

        /// <summary>
        /// Typed handle on the same store given to the base, used for payment-specific queries; it
        /// is null after Dispose or when construction received null.
        /// </summary>
        private IPardakhtRepository DbRepository { get; set; }

        /// <inheritdoc />
        public Task<List<PardakhtReportBusiness>>
            GetAllAsync(
            DateTime? date1 = null,
            DateTime? date2 = null,
            decimal? Sum1 = null,
            decimal? Sum2 = null,
            string description = "",
            bool? IsSent = null,
            bool? IsDelivered = null,
            bool? isTemp = null)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // All filters are passed on unchanged; description defaults to an empty string rather
            // than null.
            return DbRepository.GetAllAsync(date1, date2, Sum1, Sum2, description, IsSent, IsDelivered, isTemp);
        }

        /// <inheritdoc />
        public Task<Guid> Id2GuidAsync(int id2)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Answered by the database each time; nothing is cached.
            return DbRepository.Id2GuidAsync(id2);
        }

        /// <inheritdoc />
        public Task<Guid> GetById2Async(int id2)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            return DbRepository.GetById2Async(id2);
        }

        /// <inheritdoc />
        public async Task<int> NextId2Async()
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Errors are rethrown, so the monitor is disposed in finally even on failure.
            var Monitor = new PerfMonitor();
            try
            {
                // A positive value is the last number used, so 7 gives 8.
                var ret = await DbRepository.NextId2Async();
                if (ret > 0)
                    return ret + 1;
                // User information is read only when the database gives zero or less, whatever the
                // cache source.
                var userInfo = UserInformationBusiness.Get();
                // With no database number, the user's last saved payment number is used, so 15
                // gives 16; with neither, numbering starts at 1.
                if (userInfo?.LastSaved?.LastPardakhtId2 > 0)
                    return userInfo.LastSaved.LastPardakhtId2 + 1;
                return 1;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // A failure is passed on to the caller.
                throw;
            }
            finally
            {
                Monitor.Dispose();
            }
        }

        /// <inheritdoc />
        public Task<PardakhtBusiness> GetFromDbAsync(Guid guid)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            // Reads the database directly, bypassing the timing cache, so a stale cached copy is
            // not returned.
            return DbRepository.GetAsync(guid);
        }

        /// <inheritdoc />
        public override IItemMapper<PardakhtBusiness, PardakhtBusiness> Mapper => PardakhtMapper.Instance;

        /// <inheritdoc />
        public override void Dispose()
        {
            try
            {
                // A repository already marked disposed returns at once, so the base cleanup is not
                // repeated.
                if (IsDisposed) return;
                // Clearing the handle first means any call that gets past the disposed check fails
                // instead of using the database.
                DbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Disposal errors are logged and not rethrown to the caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
