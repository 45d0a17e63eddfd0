using System;
using EntityCache.Core.Repository;
using EntityCache.Business.Tickets;

namespace EntityCache.Core.Repository.Tickets
{
    /// <summary>
    /// Ticket parts, sent to the server.
    /// </summary>
    public interface ITicketPartRepository : ISyncRepository<TicketPartBusiness>
    {
    }
}
