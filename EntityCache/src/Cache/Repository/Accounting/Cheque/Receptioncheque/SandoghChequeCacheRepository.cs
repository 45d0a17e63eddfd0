/*
 * Puts a Guid-keyed time-limited cache of SandoghChequeBusiness items in front of an
 * ISandoghChequeRepository. The constructor passes the repository and caching time to
 * CacheRepository, then creates the TimingCache with SandooghChequeMapper. Dispose checks
 * IsDisposed, clears the repository reference, calls the base, and logs any exception instead of
 * throwing it.
 */
using System;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;
using EntityCache.Cache;
using EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque;
using PacketParser.Caching;
using PacketParser.Mapping;
using EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Receptioncheque;
using PacketParser.Entities;

namespace Cache.Repository.Accounting.Cheque.Receptioncheque
{
    public class SandoghChequeCacheRepository : CacheRepository<SandoghChequeBusiness>, ISandoghChequeRepository
    {
        private ISandoghChequeRepository dbRepository;

        public SandoghChequeCacheRepository(ISandoghChequeRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // The TimingCache uses the mapper below and the same caching time that the base
            // constructor received.
            TimingCache = new TimingCache<System.Guid, EntityCache.Business.Accounting.Cheque.Receptioncheque.SandoghChequeBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<System.Guid, EntityCache.Business.Accounting.Cheque.Receptioncheque.SandoghChequeBusiness> TimingCache { get; set; }

        public override IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.SandoghChequeBusiness, EntityCache.Business.Accounting.Cheque.Receptioncheque.SandoghChequeBusiness> Mapper
        {
            get
            {
                return SandooghChequeMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                // This class declares no IsDisposed of its own, so this check reads the inherited
                // member.
                if (IsDisposed)
                {
                    return;
                }
                // The repository reference is cleared before the base teardown, so it is released
                // even when base.Dispose throws and the error is logged.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
