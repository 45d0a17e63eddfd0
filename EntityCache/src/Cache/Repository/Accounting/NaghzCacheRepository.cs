/*
 * Caches NaghzBusiness items by Guid over an INaghzRepository, copying them through NaghzMapper
 * into a TimingCache of the given lifetime. It adds a parameterless GetAsync that bypasses the
 * cache and returns whatever single item the database repository yields. Dispose releases the
 * stored reference before the base cleanup.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository.Accounting
{
    /// <inheritdoc/>
    public class NaghzCacheRepository : CacheRepository<NaghzBusiness>, INaghzRepository
    {
        public NaghzCacheRepository(INaghzRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            this.dbRepository = dbRepository;
            TimingCache = new TimingCache<Guid, NaghzBusiness>(Mapper, CachingTime);
        }

        // امن
        protected override TimingCache<Guid, NaghzBusiness> TimingCache { get; set; }

        public override IItemMapper<NaghzBusiness, NaghzBusiness> Mapper => NaghzMapper.Instance;

        private INaghzRepository dbRepository;

        /// <summary>
        /// Takes no key and never consults or fills TimingCache, so every call reaches the
        /// database. A null result from the repository is passed straight back.
        /// </summary>
        public async Task<NaghzBusiness> GetAsync()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            return await dbRepository.GetAsync();
        }

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                // Releasing the reference here means GetAsync must keep its IsDisposed check ahead
                // of the database call.
                dbRepository = null;
                base.Dispose();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
        }
    }
}
