/*
 * Repository contract for DecimalUpdatesBusiness records that adds one query listing the records
 * tied to a given decimal Guid.
 */
using EntityCache.Business.Accounting;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Accounting
{
    public interface IDecimalUpdatesRepository : IRepository<DecimalUpdatesBusiness>, INoGuidRepository<DecimalUpdatesBusiness>
    {
        Task<List<DecimalUpdatesBusiness>> GetAllByDecimalGuidAsync(Guid decimalGuid);
    }
}
