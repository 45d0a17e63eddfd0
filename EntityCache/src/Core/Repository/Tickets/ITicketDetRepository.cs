/*
 * Declares a TicketDetBusiness repository built on ISyncRepository, adding a listing by ticket
 * Guid.
 */
using EntityCache.Business.Tickets;
using Nito.AsyncEx;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository.Tickets
{
    public interface ITicketDetRepository : ISyncRepository<TicketDetBusiness>
    {
        Task<List<TicketDetBusiness>> GetAllByTicketAsync(Guid ticketGuid);
    }
}
