using System;
using EntityCache.Core;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;

namespace EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque
{
    /// <summary>
    /// Received cheques sent to the bank.
    /// </summary>
    public interface IBankChequeRepository : IRepository<BankChequeBusiness>, INoGuidRepository<BankChequeBusiness>, IDisposable
    {
    }
}
