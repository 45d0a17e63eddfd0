/*
 * Caches OrderDetailBusiness through MasterCacheRepository. It keeps its own typed reference to
 * the database repository for LastOrderDetAsync, which bypasses the cache entirely, and Dispose
 * drops that reference before base disposal.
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
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    class OrderDetailCacheRepository : MasterCacheRepository<OrderDetailBusiness>, IOrderDetailRepository
    {
        IOrderDetailRepository dbRepository;
        public OrderDetailCacheRepository(IOrderDetailRepository dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);
            this.dbRepository = dbRepository;
        }

        public override void Dispose()
        {
            try
            {
                // A repeated Dispose returns here; errors are logged instead of thrown.
                if (IsDisposed) return;
                dbRepository = null;
                base.Dispose();

            }
            catch (Exception ex) { WebErrorLog.ErrorLogInstance.StartLog(ex); }
        }

        /// <summary>
        /// Goes straight to the database and caches nothing. It depends on dbRepository, which
        /// Dispose sets to null.
        /// </summary>
        public Task<OrderDetailBusiness> LastOrderDetAsync(Guid prdGuid, Document OrderType, Guid? typeGuid = null, Guid? tafsilGuid = null)
        {
            return dbRepository.LastOrderDetAsync(prdGuid, OrderType, typeGuid, tafsilGuid);
        }
    }
}
