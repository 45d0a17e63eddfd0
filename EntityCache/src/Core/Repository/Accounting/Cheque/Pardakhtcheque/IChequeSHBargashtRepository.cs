using System;
using EntityCache.Core;
using EntityCache.Business.Accounting.Cheque.Pardakhtcheque;

namespace EntityCache.Core.Repository.Accounting.Cheque.Pardakhtcheque
{
    /// <summary>
    /// Paid cheques returned.
    /// </summary>
    public interface IChequeSHBargashtRepository : IRepository<ChequeSHBargashtBussiness>, INoGuidRepository<ChequeSHBargashtBussiness>, IDisposable
    {
    }
}
