/*
 * Caches PrdSelectedBusiness records by Guid and adds a GetAllAsync overload that filters, on
 * title and description text, the full list returned by the base GetAllAsync. The filtering
 * happens in memory after the base call completes. The constructor keeps no typed database
 * reference, so all data access goes through the base CacheRepository, and Dispose defers to the
 * base as well.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    public class PrdSelectedListCacheRepository : CacheRepository<
                                    PrdSelectedBusiness>
					            , IPrdSelectedListRepository
    {

        public override PacketParser.Mapping.IItemMapper<
            PrdSelectedBusiness, PrdSelectedBusiness> Mapper
        {
            get
            {
                return PrdSelectedMapper.Instance;
            }
        }

        /// <summary>
        /// Accepts the generic IRepository and hands it only to the base, then builds the
        /// Guid-keyed TimingCache.
        /// </summary>
        public PrdSelectedListCacheRepository(
            EntityCache.Core.IRepository<PrdSelectedBusiness>
                    dbRepository, int CachingTime)
            : base
                (
                dbRepository, CachingTime
                )
        {
            this.TimingCache = new TimingCache<Guid,
                                      PrdSelectedBusiness
                                      >
                                      (this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, PrdSelectedBusiness> TimingCache { get; set; }


        /// <summary>
        /// Both defaults are empty strings, and Contains with an empty string is true, so a call
        /// with no arguments returns every record. For example, title "ab" keeps a record titled
        /// "xaby" and drops one whose Title is null, because null is compared as an empty string.
        /// </summary>
        public async Task<List<PrdSelectedBusiness>> GetAllAsync(
            string title = "",
            string description = "")
        {
            try
            {

                // This check sits inside the try, so after Dispose the ObjectDisposedException is
                // caught and logged, and the caller receives null instead of an exception.
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);

                // A null title skips the title test, and a null or empty description skips the
                // description test. Otherwise, each filter keeps records whose text contains the
                // argument (ordinal, case-sensitive).
                return (await base.GetAllAsync()).Where
                    (
                    (e) =>
                    (title == null || (e.Title ?? "").Contains(title)) &&
                    (string.IsNullOrEmpty(description) || (e.Description ?? "").Contains(description))
                     ).ToList();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetAllAsync", @"SharedEntityCache\Cache\Repository\Accounting\PrdSelectedListCacheRepository.cs", 37);
                // Null signals a failure, while an empty list means the query worked and no record
                // matched.
                return null;
            }
        }




        #region IDisposable Support
        public override void Dispose()
        {
            try
            {
                // Only the inherited IsDisposed is read, and this class has no field of its own to
                // release before base.Dispose.
                if (IsDisposed)
                    return;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog
                    (ex, "", "Dispose",
              @"SharedEntityCache\Cache\Repository\Accounting\PrdSelectedListCacheRepository.cs", 51);
            }
        }
        #endregion
    }
}
