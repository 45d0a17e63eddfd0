using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository.Accounting
{
    /// <summary>
    /// Fare order credits.
    /// </summary>
    public interface IFareOrderCreditRepository : IRepository<FareOrderCreditBusiness>, INoGuidRepository<FareOrderCreditBusiness>, IDisposable
    {
    }
}
