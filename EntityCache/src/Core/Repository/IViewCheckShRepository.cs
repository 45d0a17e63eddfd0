using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository
{
    /// <summary>
    /// Cheque view rows (one cheque per row).
    /// </summary>
    public interface IViewCheckShRepository : IRepository<ViewCheckShBusiness>, INoGuidRepository<ViewCheckShBusiness>, IDisposable
    {
    }
}
