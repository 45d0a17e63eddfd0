using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository.Accounting
{
    /// <summary>
    /// Stock-count lines stored under a stock count.
    /// </summary>
    public interface IPrdAnbargardaniDetRepository : IPersistenceMasterRepository<PrdAnbarGardaniDetBusiness>
    {
    }
}
