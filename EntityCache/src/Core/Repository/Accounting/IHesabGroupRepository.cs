using System;
using EntityCache.Core;
using EntityCache.Business.Accounting;

namespace EntityCache.Core.Repository.Accounting
{
    /// <summary>
    /// Account groups.
    /// </summary>
    public interface IHesabGroupRepository : IRepository<HesabGroupBusiness>, INoGuidRepository<HesabGroupBusiness>, IDisposable
    {
    }
}
