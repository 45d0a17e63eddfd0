/*
 * Adds reads for PrdGroupBusiness to the shared repository contracts by name, by long fullCode and
 * by search text, along with the next code under a parent Guid and an image check by file name.
 */
using PacketParser.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    public interface IProductGroupRepository : IRepository<PrdGroupBusiness>,
                                         INoGuidRepository<PrdGroupBusiness>,
                                         IDisposable
    {
        Task<List<PrdGroupBusiness>> GetListByGrpNameAsync(string name);
        Task<PrdGroupBusiness> GetAsync(long fullCode);
        Task<long> GetNextCodeAsync(Guid parent);
        Task<List<PrdGroupBusiness>> GetAllAsync(string search,CancellationTokenSource token, bool getStatusFalse = false);
        Task<bool> HasImageAsync(string fileName);
    }
}
