/*
 * Puts a Guid-keyed timed cache of PardakhtChequeSHA2reBusiness records in front of a database
 * repository. It adds no queries of its own. It only sets up the cache with its mapper and handles
 * disposal, and everything else comes from the base class.
 */
using System;
using EntityCache.Core.Repository.Accounting.Cheque.Pardakhtcheque;
using EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Caching;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Accounting.Cheque.Pardakhtcheque
{
    public class PardakhtChequeSHA2reCacheRepository : CacheRepository<Business.Accounting.Cheque.Pardakhtcheque.PardakhtChequeSHA2reBusiness>, IPardakhtChequeSHA2reRepository
    {
        /// <summary>
        /// Used only by Dispose, which clears it.
        /// </summary>
        private IPardakhtChequeSHA2reRepository dbRepository;

        public PardakhtChequeSHA2reCacheRepository(IPardakhtChequeSHA2reRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
            // Assigned after base construction, using CachingTime as given.
            TimingCache = new TimingCache<Guid, Business.Accounting.Cheque.Pardakhtcheque.PardakhtChequeSHA2reBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, Business.Accounting.Cheque.Pardakhtcheque.PardakhtChequeSHA2reBusiness> TimingCache { get; set; }

        public override IItemMapper<Business.Accounting.Cheque.Pardakhtcheque.PardakhtChequeSHA2reBusiness, Business.Accounting.Cheque.Pardakhtcheque.PardakhtChequeSHA2reBusiness> Mapper
        {
            // The mapper comes from PardakhtChequeShA2re.Instance and is passed to the TimingCache
            // in the constructor.
            get { return PardakhtChequeShA2re.Instance; }
        }

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                if (IsDisposed) return;
                // Flagged first, so repeated Dispose calls return early.
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception exp)
            {
                // Errors raised while disposing are logged, not rethrown.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }
    }
}
