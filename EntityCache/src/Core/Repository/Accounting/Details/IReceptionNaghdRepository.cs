using System;
using EntityCache.Core;
using EntityCache.Business;

namespace EntityCache.Core.Repository.Accounting.Details
{
    /// <summary>
    /// Cash lines stored under a receipt.
    /// </summary>
    public interface IReceptionNaghdRepository : IPersistenceMasterRepository<ReceptionNaghdBusiness>
    {
    }
}
