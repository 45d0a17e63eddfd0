using System;
using EntityCache.Core;
using EntityCache.Business;

namespace EntityCache.Core.Repository.Accounting.Details
{
    /// <summary>
    /// Cash lines stored under a payment.
    /// </summary>
    public interface IPardakhtNaghdRepository : IPersistenceMasterRepository<PardakhtNaghdBusiness>
    {
    }
}
