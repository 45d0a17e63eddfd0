using System;
using EntityCache.Core;
using EntityCache.Business;

namespace EntityCache.Core.Repository.Accounting.Details
{
    /// <summary>
    /// Bank lines stored under a payment.
    /// </summary>
    public interface IPardakhtBankRepository : IPersistenceMasterRepository<PardakhtBankBusiness>
    {
    }
}
