using System;
using EntityCache.Core;
using EntityCache.Business.Advertise;

namespace EntityCache.Core.Repository.Advertise
{
    /// <summary>
    /// Advertise category groups.
    /// </summary>
    public interface ICategoryGroupRepository : IRepository<CategoryGroupBusiness>, INoGuidRepository<CategoryGroupBusiness>, IDisposable
    {
    }
}
