/*
 * Caches En2FaBusiness items by Guid over an IEn2FaRepositpry, with En2FaMapper copying items into
 * a TimingCache that lasts the given caching time. It adds no queries beyond the base class, and
 * the stored database reference is only used by Dispose. Dispose releases that reference before
 * running the base cleanup.
 */
using EntityCache.Business.Accounting;
using EntityCache.Core.Repository.Accounting;
using EntityCache.Mapping.BusinessMappers.Accounting;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Cache.Repository.Accounting
{
    /// <inheritdoc/>
    public class En2FaCacheRepository : CacheRepository<En2FaBusiness>, IEn2FaRepositpry
    {
        public En2FaCacheRepository(IEn2FaRepositpry dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            this.dbRepository = dbRepository;

            // Mapper is an expression-bodied property, so it already returns En2FaMapper.Instance
            // here even though it is declared further down.
            TimingCache = new TimingCache<Guid, En2FaBusiness>(Mapper, CachingTime);
        }

        // امن
        protected override TimingCache<Guid, En2FaBusiness> TimingCache { get; set; }

        public override IItemMapper<En2FaBusiness, En2FaBusiness> Mapper => En2FaMapper.Instance;

        private IEn2FaRepositpry dbRepository;
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                dbRepository = null;
                base.Dispose();
            }
            catch (Exception e)
            {
                // Cleanup failures are logged and not rethrown.
                WebErrorLog.ErrorLogInstance.StartLog(e, "");
            }
        }
    }
}
