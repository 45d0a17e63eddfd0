using System;
using EntityCache.Core;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    /// <summary>
    /// Bank names offered while typing a cheque.
    /// </summary>
    public interface ISuggestedBankRepository : IRepository<SuggestedBankBusiness>, INoGuidRepository<SuggestedBankBusiness>, IDisposable
    {
    }
}
