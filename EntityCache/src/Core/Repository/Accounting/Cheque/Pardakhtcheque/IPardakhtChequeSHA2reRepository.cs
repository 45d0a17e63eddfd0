using System;
using EntityCache.Core;
using EntityCache.Business.Accounting.Cheque.Pardakhtcheque;

namespace EntityCache.Core.Repository.Accounting.Cheque.Pardakhtcheque
{
    /// <summary>
    /// Paid cheques passed on to another account.
    /// </summary>
    public interface IPardakhtChequeSHA2reRepository : IRepository<PardakhtChequeSHA2reBusiness>, INoGuidRepository<PardakhtChequeSHA2reBusiness>, IDisposable
    {
    }
}
