/*
 * Repository contract for PrdAnbarGardaniBusiness records that adds lookup by int number, an int
 * NextNumberAsync and a cancellable text search.
 */
using EntityCache.Business.Accounting;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IPrdAnbarGardaniRepository : IRepository<PrdAnbarGardaniBusiness>, INoGuidRepository<PrdAnbarGardaniBusiness>
    {
        Task<PrdAnbarGardaniBusiness> GetByNumberAsync(int number);
        Task<int> NextNumberAsync();
        Task<List<PrdAnbarGardaniBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false);
    }
}
