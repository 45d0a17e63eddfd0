using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository.Accounting
{
    /// <summary>
    /// Cashier log rows.
    /// </summary>
    public interface ICashiersLogRepository : INoGuidRepository<CashiersLogBusiness>, IDisposable
    {
    }
}
