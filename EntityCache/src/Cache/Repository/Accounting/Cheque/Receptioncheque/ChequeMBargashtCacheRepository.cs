/*
 * Wraps the ChequeMBargasht repository in a Guid-keyed time-limited cache, following the same
 * pattern as the other cheque cache repositories. The base class gets the repository and caching
 * time first, and the constructor then creates the TimingCache with ChequeMBargashtMapper and that
 * time. Disposal is guarded by a flag so that repeat calls do nothing.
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
    public class ChequeMBargashtCacheRepository : CacheRepository<ChequeMBargashtBusiness>, IChequeMBargashtRepository
    {
        private IChequeMBargashtRepository dbRepository;

        public ChequeMBargashtCacheRepository(IChequeMBargashtRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            // TimingCache shares the caching time given to the base constructor, so both use one
            // expiry setting.
            TimingCache = new TimingCache<System.Guid, EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<System.Guid, EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness> TimingCache { get; set; }

        public override IItemMapper<EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness, EntityCache.Business.Accounting.Cheque.Receptioncheque.ChequeMBargashtBusiness> Mapper
        {
            get
            {
                // One static mapper instance is shared by every repository of this type.
                return ChequeMBargashtMapper.Instance;
            }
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
                // Marking the object disposed before clearing the field and calling the base makes
                // a second Dispose return early, even when the first call failed partway and its
                // error was logged.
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
