/*
 * Puts a Guid-keyed timed cache of ChequeSHPardakhtBusiness records in front of a database
 * repository. It declares no extra operations. It only builds the cache with its mapper and clears
 * its references on disposal, leaving the rest to the base class.
 */
using System;
using EntityCache.Core.Repository.Accounting.Cheque.Pardakhtcheque;
using EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Caching;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Accounting.Cheque.Pardakhtcheque
{
    public class ChequeSHPardakhtCacheRepository : CacheRepository<Business.Accounting.Cheque.Pardakhtcheque.ChequeSHPardakhtBusiness>, IChequeSHPardakhtRepository
    {
        private IChequeSHPardakhtRepository dbRepository;

        public ChequeSHPardakhtCacheRepository(IChequeSHPardakhtRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Created after the base constructor, using the Mapper property and CachingTime.
            TimingCache = new TimingCache<Guid, Business.Accounting.Cheque.Pardakhtcheque.ChequeSHPardakhtBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, Business.Accounting.Cheque.Pardakhtcheque.ChequeSHPardakhtBusiness> TimingCache { get; set; }
        
        public override IItemMapper<Business.Accounting.Cheque.Pardakhtcheque.ChequeSHPardakhtBusiness, Business.Accounting.Cheque.Pardakhtcheque.ChequeSHPardakhtBusiness> Mapper
        {
            // Maps ChequeSHPardakhtBusiness onto the same type; the constructor passes it to the
            // TimingCache.
            get { return ChequeShPardakhtMapper.Instance; }
        }
        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Set before anything is released, so a second call stops at the check above.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Disposal failures are logged and swallowed.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
