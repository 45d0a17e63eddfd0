using System;
using EntityCache.Core;
using EntityCache.Business.Accounting.Cheque.Receptioncheque;

namespace EntityCache.Core.Repository.Accounting.Cheque.Receptioncheque
{
    /// <summary>
    /// Received cheques collected.
    /// </summary>
    public interface IChequeVosolRepository : IRepository<ChequeVosolBusiness>, INoGuidRepository<ChequeVosolBusiness>, IDisposable
    {
    }
}
