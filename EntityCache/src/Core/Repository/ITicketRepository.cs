/*
 * Extends the sync and shared repository contracts for TicketBusiness with a full search by a
 * string value, the latest tickets up to a count, and an update driven by a TicketDetBusiness.
 */
using EntityCache.Business.Tickets;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Core.Repository
{
    public interface ITicketRepository : ISyncRepository<TicketBusiness>,
                                         IRepository<TicketBusiness>,
                                         INoGuidRepository<TicketBusiness>,
                                         IDisposable
    {

        Task<List<TicketBusiness>> FullSearchAsync(string value);

        /// <summary>
        /// Takes a TicketDetBusiness item, not a TicketBusiness.
        /// </summary>
        Task<ReturnedSaveFuncInfo> UpdateModifiedAsync(TicketDetBusiness ticketDet, short tryCount, string tranName);

        Task<List<TicketBusiness>> GetLatest(int count);
        
    }
}
