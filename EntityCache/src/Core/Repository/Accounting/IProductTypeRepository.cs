/*
 * Repository contract for ProductTypeBusiness records listed by product Guid, either directly or
 * with search text and a CancellationTokenSource.
 */
using EntityCache.Business.Accounting;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IProductTypeRepository : IRepository<ProductTypeBusiness>, INoGuidRepository<ProductTypeBusiness>
    {
        Task<List<ProductTypeBusiness>> GetAllAsync(string search, CancellationTokenSource token, Guid prdGuid, bool getStatusFalse = false);
        Task<List<ProductTypeBusiness>> GetAllAsync(Guid prdGuid);
    }
}
