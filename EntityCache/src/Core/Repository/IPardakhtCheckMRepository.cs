using System;
using EntityCache.Core;
using EntityCache.Business;

namespace Core.Repository
{
    /// <summary>
    /// Cheque payment masters stored under a payment.
    /// </summary>
    public interface IPardakhtCheckMRepository : IPersistenceMasterRepository<PardakhtCheckMBusiness>
    {
    }
}
