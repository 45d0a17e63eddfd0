using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository.Accounting
{
    /// <summary>
    /// Receipt-voucher states; supplied from outside.
    /// </summary>
    public interface IResidStatusRepository : IRepository<ResidStatusBusiness>, INoGuidRepository<ResidStatusBusiness>, IDisposable
    {
    }
}
