using System;
using EntityCache.Business;

namespace EntityCache.Core.Repository
{
    /// <summary>
    /// Visits, sent to the server.
    /// </summary>
    public interface IVisitRepository : ISyncRepository<VisitBusiness>
    {
    }
}
