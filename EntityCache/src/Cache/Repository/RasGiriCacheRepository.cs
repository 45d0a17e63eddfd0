using EntityCache.Business;
using EntityCache.Core.Repository;
using EntityCache.Core;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System;

namespace EntityCache.Cache.Repository
{
    /// <summary>
    /// Caches due-date averaging records by Guid.
    /// </summary>
    public class RasGiriCacheRepository : CacheRepository<RasGiriBusiness>, IRasGiriRepository
    {
        private IRasGiriRepository _dbRepository;

        public RasGiriCacheRepository(IRasGiriRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            this._dbRepository = dbRepository;

            this.TimingCache = new TimingCache<Guid, RasGiriBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, RasGiriBusiness> TimingCache { get; set; }

        public override IItemMapper<RasGiriBusiness, RasGiriBusiness> Mapper => RasGiriMapper.Instance;

        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }
                _dbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
