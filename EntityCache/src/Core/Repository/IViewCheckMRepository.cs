using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository
{
    /// <summary>
    /// Cheque view masters.
    /// </summary>
    public interface IViewCheckMRepository : IRepository<ViewCheckMBusiness>, INoGuidRepository<ViewCheckMBusiness>, IDisposable
    {
    }
}
