using System;
using EntityCache.Core;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;

namespace EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque
{
    /// <summary>
    /// Received cheques put in the cash box.
    /// </summary>
    public interface ISandoghChequeRepository : IRepository<SandoghChequeBusiness>, INoGuidRepository<SandoghChequeBusiness>, IDisposable
    {
    }
}
