/*
 * Wraps a bank-cheque repository in a time-limited cache of BankChequeBusiness items keyed by
 * Guid. The constructor hands the repository and caching time to CacheRepository, then builds the
 * TimingCache from the shared mapper and the same time. Dispose can be called more than once: only
 * the first call releases anything.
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
    public class BankChequeCacheRepository : CacheRepository<BankChequeBusiness>, IBankChequeRepository
    {
        private IBankChequeRepository dbRepository;

        public BankChequeCacheRepository(IBankChequeRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // The Mapper getter returns a static instance and reads no instance state, so it is
            // usable here while the object is still being built.
            TimingCache = new TimingCache<System.Guid, EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<System.Guid, EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness> TimingCache { get; set; }

        public override IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness, EntityCache.Business.Accounting.Cheque.Receptioncheque.BankChequeBusiness> Mapper
        {
            get
            {
                return BankChequeMapper.Instance;
            }
        }

        public bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            // Any exception from teardown is logged and swallowed, so Dispose never throws to its
            // caller.
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // The flag is set before base.Dispose runs, so if the base throws, the object
                // still counts as disposed and later calls return at once.
                IsDisposed = true;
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
