/*
 * Repository contract for ResidBusiness records that lists them by long Id2 and gives the next
 * long Id2.
 */
using EntityCache.Business.Accounting;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IResidRepository : IRepository<ResidBusiness>, INoGuidRepository<ResidBusiness>
    {
        Task<List<ResidBusiness>> GetResidsById2Async(long Id2);
        Task<long> GetNextId2Async();
    }
}
