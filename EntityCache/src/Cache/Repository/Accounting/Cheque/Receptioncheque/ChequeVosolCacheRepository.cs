/*
 * Caches ChequeVosolBusiness items by Guid in front of an IChequeVosolRepository. The constructor
 * passes the repository and caching time to CacheRepository, then builds a TimingCache around
 * ChequeVosoolMapper. Dispose releases the repository reference and the base resources once, and
 * logs any failure instead of throwing it.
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
    public class ChequeVosolCacheRepository : CacheRepository<ChequeVosolBusiness>, IChequeVosolRepository
    {
        private IChequeVosolRepository dbRepository;

        public ChequeVosolCacheRepository(IChequeVosolRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // Mapper is read here in the constructor; it only returns a static instance, so the
            // call does not depend on anything set earlier.
            TimingCache = new TimingCache<System.Guid, EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<System.Guid, EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness> TimingCache { get; set; }

        public override IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness, EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeVosolBusiness> Mapper
        {
            get
            {
                return ChequeVosoolMapper.Instance;
            }
        }

        public bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            try
            {
                // Repeat calls stop here, so the field is cleared and base.Dispose runs no more
                // than once.
                if (IsDisposed)
                {
                    return;
                }
                IsDisposed = true;
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so a failure while disposing does not
                // reach the caller.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
