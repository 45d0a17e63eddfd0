/*
 * Repository contract for DepEnteghalBusiness records with lookup by int number, an int
 * SelectLastIdGAsync, a count by master Guid and a cancellable text search.
 */
using EntityCache.Business.Accounting;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IDepEnteghalRepository : IRepository<DepEnteghalBusiness>, INoGuidRepository<DepEnteghalBusiness>
    {
        Task<DepEnteghalBusiness> GetAsync(int no);
        Task<int> SelectLastIdGAsync();
        Task<int> CountQtByMasterGuidAsync(Guid masterGuid);
        Task<List<DepEnteghalBusiness>> GetAllAsync(string search, CancellationTokenSource token, bool getStatusFalse = false);
    }
}
