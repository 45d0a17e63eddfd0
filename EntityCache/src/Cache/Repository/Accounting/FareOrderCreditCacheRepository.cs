/*
 * Provides a cached repository for fare order credit records and adds no queries beyond those it
 * inherits. The base CacheRepository is given the database repository and the caching time. The
 * constructor then adds a Guid-keyed TimingCache built with the fare order credit mapper. A typed
 * reference to the database repository is kept, and Dispose releases it, logging any error instead
 * of rethrowing it.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using System;

namespace EntityCache.Cache.Repository.Accounting
{
    public class FareOrderCreditCacheRepository : CacheRepository<
                                    FareOrderCreditBusiness>
					            , IFareOrderCreditRepository
    {
        /// <summary>
        /// Held only so that Dispose can clear it. No method in this class calls through it.
        /// </summary>
        private IFareOrderCreditRepository dbRepository;
        public FareOrderCreditCacheRepository(
            IFareOrderCreditRepository dbRepository, int CachingTime)
            : base
                (
                dbRepository, CachingTime
                )
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Built after the base constructor has run, using the shared mapper from the Mapper
            // override and the same CachingTime the base received.
            this.TimingCache = new TimingCache<Guid,
                                      FareOrderCreditBusiness
                                      >
                                      (this.Mapper, CachingTime);
        }

        protected override TimingCache<Guid, FareOrderCreditBusiness> TimingCache { get; set; }



        public override PacketParser.Mapping.IItemMapper<
            FareOrderCreditBusiness, FareOrderCreditBusiness> Mapper
        {
            get
            {
                return FareOrderCreditMapper.Instance;
            }
        }

        #region IDisposable Support
        public override void Dispose()
        {
            try
            {
                // A repeated Dispose returns here without clearing the field again or calling
                // base.Dispose a second time.
                if (IsDisposed)
                    return;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog
                    (ex, "", "Dispose",
              @"SharedEntityCache\Cache\Repository\Accounting\FareOrderCreditCacheRepository.cs", 33);
            }
        }
        #endregion
    }
}
