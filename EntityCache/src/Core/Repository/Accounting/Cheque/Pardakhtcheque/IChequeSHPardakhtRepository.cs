using System;
using EntityCache.Core;
using EntityCache.Business.Accounting.Cheque.Pardakhtcheque;

namespace EntityCache.Core.Repository.Accounting.Cheque.Pardakhtcheque
{
    /// <summary>
    /// Paid cheques cleared.
    /// </summary>
    public interface IChequeSHPardakhtRepository : IRepository<ChequeSHPardakhtBusiness>, INoGuidRepository<ChequeSHPardakhtBusiness>, IDisposable
    {
    }
}
