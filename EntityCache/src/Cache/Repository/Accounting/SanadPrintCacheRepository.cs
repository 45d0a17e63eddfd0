/*
 * Sets up a Guid-keyed time-based cache over the database repository for SanadPrint records and
 * adds no operations of its own, so every read and write comes from the base class. Dispose clears
 * the wrapped reference first and logs any failure instead of throwing.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers.Accounting;

namespace EntityCache.Cache.Repository.Accounting
{
    public class SanadPrintCacheRepository : CacheRepository<SanadPrintBusiness>, ISanadPrintRepository
    {
        #region Ctor

        private ISanadPrintRepository dbRepository;

        public SanadPrintCacheRepository(ISanadPrintRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Mapper is declared below but is a getter over a singleton, so it already yields a
            // value when the cache is built here.
            TimingCache = new TimingCache<Guid, SanadPrintBusiness>(Mapper, CachingTime);
        }
        #endregion

        protected override TimingCache<Guid, SanadPrintBusiness> TimingCache { get; set; }
         public override IItemMapper<SanadPrintBusiness, SanadPrintBusiness> Mapper { get => SanadPrintMapper.Instance;  }
     
        #region Dispose
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                // Released before base.Dispose, which the early return above keeps to a single
                // call.
                this.dbRepository = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        #endregion
        #region Method
        #endregion
    }
}
