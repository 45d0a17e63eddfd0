/*
 * Ticket-part repository that adds only a Guid-keyed timing cache, its mapper, and a Dispose that
 * logs errors, leaving all data operations to the SyncCacheRepository base.
 */
using EntityCache.Business.Tickets;
using EntityCache.Core.Repository;
using EntityCache.Core.Repository.Tickets;
using EntityCache.Mapping.BusinessMappers.Crm.Ticket;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Cache.Repository.Tickets
{
    public class TicketPartCacheRepository : SyncCacheRepository<TicketPartBusiness>, ITicketPartRepository
    {

        public TicketPartCacheRepository(ISyncRepository<TicketPartBusiness> dbRepository, int CachingTime) 
            : base(dbRepository, CachingTime)
        {
            
            // The timing cache is created with the same caching time the base receives and uses
            // the singleton TicketPartMapper.
            this.TimingCache = new TimingCache<Guid, TicketPartBusiness>(Mapper, CachingTime);
        }

        protected override TimingCache<Guid, TicketPartBusiness> TimingCache { get; set; }

        public override IItemMapper<TicketPartBusiness, TicketPartBusiness> Mapper
        {
            get
            {
                return TicketPartMapper.Instance;
            }
        }

        public override void Dispose()
        {
            try
            {
                // Any exception from the base disposal is logged rather than thrown.
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
