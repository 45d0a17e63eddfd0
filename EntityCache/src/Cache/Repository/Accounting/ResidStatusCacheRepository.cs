/*
 * Provides a cached repository for ResidStatusBusiness records with no queries beyond those it
 * inherits. The base CacheRepository receives the database repository and the caching time, and
 * the constructor adds a Guid-keyed TimingCache built from the resid status mapper. A typed
 * repository reference is kept and then released in Dispose, which logs any error instead of
 * rethrowing it.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using System;

namespace EntityCache.Cache.Repository.Accounting
{
    public class ResidStatusCacheRepository : CacheRepository<
                                    ResidStatusBusiness>
					            , IResidStatusRepository
    {
        /// <summary>
        /// Stored from the constructor and cleared in Dispose. No method in this class calls
        /// through it.
        /// </summary>
        private IResidStatusRepository dbRepository;
        public ResidStatusCacheRepository(
            IResidStatusRepository dbRepository, int CachingTime)
            : base
                (
                dbRepository, CachingTime
                )
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Uses the shared mapper from the Mapper override below and the same CachingTime the
            // base received.
            this.TimingCache = new TimingCache<Guid,
                                      ResidStatusBusiness
                                      >
                                      (this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, ResidStatusBusiness> TimingCache { get; set; }



        public override PacketParser.Mapping.IItemMapper<
            ResidStatusBusiness, ResidStatusBusiness> Mapper
        {
            get
            {
                return ResidStatusMapper.Instance;
            }
        }

        #region IDisposable Support
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Cleared only on the first Dispose, because a repeated call returns at the check
                // above.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog
                    (ex, "", "Dispose",
              @"SharedEntityCache\Cache\Repository\Accounting\ResidStatusCacheRepository.cs", 36);
            }
        }
        #endregion
    }
}
