using System;
using EntityCache.Core;
using EntityCache.Business.Accounting.Aghsat;

namespace EntityCache.Core.Repository.Accounting.Aghsat
{
    /// <summary>
    /// Instalment groups.
    /// </summary>
    public interface IAghsatM_GroupRepository : IRepository<AghsatM_GroupBusiness>, INoGuidRepository<AghsatM_GroupBusiness>, IDisposable
    {
    }
}
