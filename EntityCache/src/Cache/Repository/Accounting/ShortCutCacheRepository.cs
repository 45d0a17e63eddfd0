/*
 * Caches ShortCutBusiness records by Guid in a TimingCache built from the shortcut mapper, with
 * the database repository given to the base CacheRepository. It adds one lookup by form name and
 * name, which goes straight to a typed copy of the database repository after a disposed check.
 * Dispose clears that copy and then calls the base, logging any error instead of rethrowing it.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using System;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    public class ShortCutCacheRepository : CacheRepository<
                                    ShortCutBusiness>
					            , IShortCutRepository
    {
        /// <summary>
        /// Typed copy of the repository, needed for the two-string GetAsync overload and set to
        /// null in Dispose.
        /// </summary>
        private IShortCutRepository dbRepository;
        public override PacketParser.Mapping.IItemMapper<
            ShortCutBusiness, ShortCutBusiness> Mapper
        {
            get
            {
                return ShortCutMapper.Instance;
            }
        }

        public ShortCutCacheRepository(
            IShortCutRepository dbRepository, int CachingTime)
            : base
                (
                dbRepository, CachingTime
                )
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            this.TimingCache = new TimingCache<Guid,
                                      ShortCutBusiness
                                      >
                                      (this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, ShortCutBusiness> TimingCache { get; set; }


        /// <summary>
        /// Looks a shortcut up by form name and name. The result is not added to the TimingCache,
        /// so each call goes to the database repository.
        /// </summary>
        public async Task<ShortCutBusiness> GetAsync(string formName, string name)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            // Awaited rather than returned directly, so this method completes after the repository
            // task does, and the value is passed back unchanged.
            return (await dbRepository.GetAsync(formName, name));
        }

        #region IDisposable Support
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Cleared before base.Dispose, and the IsDisposed check above keeps later lookups
                // from reaching it.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog
                    (ex, "", "Dispose",
              @"SharedEntityCache\Cache\Repository\Accounting\ShortCutCacheRepository.cs", 42);
            }
        }
        #endregion
    }
}
