/*
 * Adds a lookup by name string for PrdVahedBusiness to the shared repository contracts.
 */
using System;
using System.Threading.Tasks;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    public interface IProductVahedRepository : IRepository<PrdVahedBusiness>,
                                         INoGuidRepository<PrdVahedBusiness>,
                                         IDisposable
    {
        Task<PrdVahedBusiness> GetAsync(string name);
    }
}
