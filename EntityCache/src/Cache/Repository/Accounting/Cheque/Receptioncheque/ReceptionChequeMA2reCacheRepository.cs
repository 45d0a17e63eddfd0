/*
 * Caches ReceptionChequeMA2reBusiness items by Guid and also exposes a lookup by cheque Guid that
 * goes straight to the underlying repository. The constructor stores the repository, passes it
 * with the caching time to CacheRepository, and builds a TimingCache around the shared mapper.
 * After Dispose the repository reference is null, and GetByGuidChequeAsync throws
 * ObjectDisposedException instead of dereferencing it. Dispose releases things once and logs any
 * exception.
 */
using System;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;
using EntityCache.Cache;
using EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque;
using PacketParser.Caching;
using PacketParser.Mapping;
using EntityCache.Mapping.BusinessMappers.Accounting.Cheque.Receptioncheque;
using PacketParser.Entities;
using System.Threading.Tasks;

namespace Cache.Repository.Accounting.Cheque.Receptioncheque
{
    public class ReceptionChequeMA2reCacheRepository : CacheRepository<ReceptionChequeMA2reBusiness>, IReceptionChequeMA2reRepository
    {
        private IReceptionChequeMA2reRepository dbRepository;

        public override IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.ReceptionChequeMA2reBusiness, EntityCache.Business.Accounting.Cheque.Receptioncheque.ReceptionChequeMA2reBusiness> Mapper
        {
            get
            {
                return ReceptionChequeMA2reMapper.Instance;
            }
        }

        public ReceptionChequeMA2reCacheRepository(IReceptionChequeMA2reRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            // Keeping a local reference lets GetByGuidChequeAsync reach the repository directly,
            // without going through the cache.
            this.dbRepository = dbRepository;
            TimingCache = new TimingCache<System.Guid, EntityCache.Business.Accounting.Cheque.Receptioncheque.ReceptionChequeMA2reBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<System.Guid, EntityCache.Business.Accounting.Cheque.Receptioncheque.ReceptionChequeMA2reBusiness> TimingCache { get; set; }

        /// <summary>
        /// The cache is not consulted or updated here: every call goes to dbRepository, and its
        /// Task is returned without awaiting, so faults appear when the caller awaits it.
        /// </summary>
        public Task<ReceptionChequeMA2reBusiness> GetByGuidChequeAsync(System.Guid GuidCheque)
        {
            // Without this check a call made after Dispose would hit the now-null dbRepository and
            // fail with NullReferenceException rather than a clear ObjectDisposedException.
            if (IsDisposed)
            {
                throw new System.ObjectDisposedException(GetType().Name);
            }
            return dbRepository.GetByGuidChequeAsync(GuidCheque);
        }

        public bool IsDisposed { get; private set; }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                // Setting the flag first makes GetByGuidChequeAsync reject calls from this point
                // on, and stops a repeated Dispose from running base.Dispose a second time.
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
