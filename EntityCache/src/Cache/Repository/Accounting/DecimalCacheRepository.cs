/*
 * Puts a timed in-memory cache in front of a generic database repository of DecimalBusiness
 * records. It adds no queries of its own. The base CacheRepository gets the repository and the
 * caching time, and the constructor creates a Guid-keyed TimingCache with the decimal mapper.
 * Dispose only defers to the base and logs any error instead of rethrowing it.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using System;

namespace EntityCache.Cache.Repository.Accounting
{
    public class DecimalCacheRepository : CacheRepository<
                                    DecimalBusiness
                                    >
					            , IDecimalRepository
    {
        /// <summary>
        /// Takes the generic IRepository and keeps no typed copy, so every data access goes through
        /// the base class.
        /// </summary>
        public DecimalCacheRepository(EntityCache.Core.IRepository<DecimalBusiness> dbRepository, int CachingTime)
            : base
                (
                dbRepository, CachingTime
                )
        {
            // Mapper is read from the override below, which returns a shared instance, so it can
            // be used here in the constructor.
            this.TimingCache = new TimingCache<Guid,
                                      DecimalBusiness
                                      >
                                      (this.Mapper, CachingTime);
        }

        protected override TimingCache<
            Guid,
            DecimalBusiness
            > TimingCache { get; set; }



        public override PacketParser.Mapping.IItemMapper<
            DecimalBusiness, DecimalBusiness> Mapper
        {
            get
            {
                return DecimalMapper.Instance;
            }
        }

        #region IDisposable Support
        public override void Dispose()
        {
            try
            {
                // IsDisposed is not declared in this class. The check reads the inherited value
                // and skips the base cleanup when that value is already set.
                if (IsDisposed)
                    return;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog
                    (ex, "", "Dispose",
              @"SharedEntityCache\Cache\Repository\Accounting\DecimalCacheRepository.cs", 32);
            }
        }
        #endregion
    }
}
