/*
 * Repository contract for AghsatShBusiness records that joins the sync, general and no-Guid
 * contracts and adds an int NextId2Async and a cancellable text search.
 */
using EntityCache.Business.Accounting.Aghsat;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting.Aghsat
{
    public interface IAghsatShRepository : ISyncRepository<AghsatShBusiness>, IRepository<AghsatShBusiness>, INoGuidRepository<AghsatShBusiness>
    {
        Task<int> NextId2Async();
        Task<List<AghsatShBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false);
    }
}
