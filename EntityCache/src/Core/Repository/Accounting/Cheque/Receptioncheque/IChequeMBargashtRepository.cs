using System;
using EntityCache.Core;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;

namespace EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque
{
    /// <summary>
    /// Received cheques returned.
    /// </summary>
    public interface IChequeMBargashtRepository : IRepository<ChequeMBargashtBusiness>, INoGuidRepository<ChequeMBargashtBusiness>, IDisposable
    {
    }
}
