/*
 * Puts a Guid-keyed timed cache of ChequeSHBargashtBussiness records in front of a database
 * repository. It declares no extra queries. It only builds the cache with its mapper and manages
 * disposal, and everything else comes from the base class.
 */
using System;
using EntityCache.Core.Repository.Accounting.Cheque.Pardakhtcheque;
using EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Caching;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Accounting.Cheque.Pardakhtcheque
{
    public class ChequeSHBargashtCacheRepository: CacheRepository<Business.Accounting.Cheque.Pardakhtcheque.ChequeSHBargashtBussiness>, IChequeSHBargashtRepository
    {
        /// <summary>
        /// Kept only so Dispose can clear it; no method here calls it.
        /// </summary>
        private IChequeSHBargashtRepository dbRepository;

        public ChequeSHBargashtCacheRepository(IChequeSHBargashtRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Assigned after the base constructor has run; the lifetime is CachingTime.
            TimingCache = new TimingCache<Guid, Business.Accounting.Cheque.Pardakhtcheque.ChequeSHBargashtBussiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, Business.Accounting.Cheque.Pardakhtcheque.ChequeSHBargashtBussiness> TimingCache { get; set; }

        public override IItemMapper<Business.Accounting.Cheque.Pardakhtcheque.ChequeSHBargashtBussiness, Business.Accounting.Cheque.Pardakhtcheque.ChequeSHBargashtBussiness> Mapper
        {
            // Source and target types of this mapper are the same business type.
            get { return ChequeShBargashtMapper.Instance; }
        }

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Set before releasing the repository, so later calls return at the check above.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Any disposal exception is logged rather than rethrown.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
