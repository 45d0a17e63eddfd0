/*
 * Puts a Guid-keyed timed cache of ChequeSHEbtalBusiness records in front of a database
 * repository. It adds no queries of its own. It only creates the cache with its mapper and handles
 * disposal, and other behaviour comes from the base class.
 */
using System;
using EntityCache.Core.Repository.Accounting.Cheque.Pardakhtcheque;
using EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Caching;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Accounting.Cheque.Pardakhtcheque
{
    public class ChequeSHEbtalCacheRepository : CacheRepository<Business.Accounting.Cheque.Pardakhtcheque.ChequeSHEbtalBusiness>, IChequeSHEbtalRepository
    {
        /// <summary>
        /// Held only so Dispose can release it; no method here uses it.
        /// </summary>
        private IChequeSHEbtalRepository dbRepository;

        public ChequeSHEbtalCacheRepository(IChequeSHEbtalRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Built after base construction, with CachingTime passed through.
            TimingCache = new TimingCache<Guid, Business.Accounting.Cheque.Pardakhtcheque.ChequeSHEbtalBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, Business.Accounting.Cheque.Pardakhtcheque.ChequeSHEbtalBusiness> TimingCache { get; set; }

        public override IItemMapper<Business.Accounting.Cheque.Pardakhtcheque.ChequeSHEbtalBusiness, Business.Accounting.Cheque.Pardakhtcheque.ChequeSHEbtalBusiness> Mapper
        {
            // This instance is the mapper given to the TimingCache above.
            get { return ChequeShEbtalMapper.Instance; }
        }

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Marked first, so a repeated Dispose returns early.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Exceptions during disposal are logged, not propagated.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
