using System;
using EntityCache.Core;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    /// <summary>
    /// Payment due-date masters.
    /// </summary>
    public interface IRasGiriRepository : IRepository<RasGiriBusiness>, INoGuidRepository<RasGiriBusiness>, IDisposable
    {
    }
}
