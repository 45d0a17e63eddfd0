/*
 * Builds on IDetailRepository for ProductBusiness and adds lookups by long code and by idProduct
 * string, the next code under defGroupGuid, a full list, and a ProductsChanges update with a
 * rollback flag.
 */
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    public interface IProductRepository : IDetailRepository<ProductBusiness>,
                                         IDisposable
    {
        Task<ProductBusiness> GetByCodeAsync(long code);
        Task<long> GetNextCodeAsync(Guid defGroupGuid);
        Task<ReturnedSaveFuncInfo> UpdateAccountAsync(ProductsChanges prd, bool rollback, short tryCount, string tranName);

        Task<List<ProductBusiness>> GetAllAsync();
        Task<ProductBusiness> GetByIdProductAsync(string idProduct);
    }
}
