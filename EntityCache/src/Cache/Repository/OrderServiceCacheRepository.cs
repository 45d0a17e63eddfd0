/*
 * Caches OrderServiceBusiness entities through MasterCacheRepository and adds no operations of its
 * own. It holds a typed database reference only so Dispose can clear it before base disposal.
 */
using EntityCache.Business;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Mapping.BusinessMappers;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Concurrent;

namespace EntityCache.Cache.Repository
{
    public class OrderServiceCacheRepository : MasterCacheRepository<OrderServiceBusiness>, IOrderServiceRepository
    {
        IOrderServiceRepository dbRepository;
        public OrderServiceCacheRepository(IOrderServiceRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
        }

        public override void Dispose()
        {
            try
            {
                // A second call stops here; exceptions are logged and swallowed.
                if (IsDisposed) return;
                dbRepository = null;
                base.Dispose();

            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }
    }
}
