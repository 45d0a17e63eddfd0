using System;
using EntityCache.Core;
using EntityCache.Business.Accounting.Cheque.Pardakhtcheque;

namespace EntityCache.Core.Repository.Accounting.Cheque.Pardakhtcheque
{
    /// <summary>
    /// Paid cheques cancelled.
    /// </summary>
    public interface IChequeSHEbtalRepository : IRepository<ChequeSHEbtalBusiness>, INoGuidRepository<ChequeSHEbtalBusiness>, IDisposable
    {
    }
}
