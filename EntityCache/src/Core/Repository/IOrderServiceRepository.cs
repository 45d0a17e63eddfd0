using System;
using EntityCache.Core;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    /// <summary>
    /// Service lines stored under an order.
    /// </summary>
    public interface IOrderServiceRepository : IPersistenceMasterRepository<OrderServiceBusiness>
    {
    }
}
