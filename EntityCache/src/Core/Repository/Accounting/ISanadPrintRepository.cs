using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository.Accounting
{
    /// <summary>
    /// Voucher print settings.
    /// </summary>
    public interface ISanadPrintRepository : IRepository<SanadPrintBusiness>, INoGuidRepository<SanadPrintBusiness>, IDisposable
    {
    }
}
