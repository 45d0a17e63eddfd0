/*
 * Caches ticket details in a Guid-keyed timing cache on top of the synchronized base repository,
 * while per-ticket lists skip the cache and go to the injected database repository. Saving first
 * has the shared ticket repository update the parent ticket, then hands the detail to the base
 * save. The list and save methods check disposal first, and Dispose clears the database reference
 * before disposing the base.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EntityCache.Business.Tickets;
using EntityCache.Core.Repository.Tickets;
using EntityCache.Mapping.BusinessMappers.Crm.Ticket;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Cache.Repository.Tickets
{
    /// <summary>
    /// Ticket details are cached by Guid; lists by ticket are always read from the database.
    /// </summary>
    public class TicketDetCacheRepository : SyncCacheRepository<TicketDetBusiness>, ITicketDetRepository
    {
        private ITicketDetRepository DbRepository;
        public TicketDetCacheRepository(ITicketDetRepository dbRepository, int CachingTimeSeconds) 
            : base(dbRepository, CachingTimeSeconds)
        {            
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            this.DbRepository = dbRepository;
            // CachingTime here is the inherited member, not the CachingTimeSeconds argument, so
            // the cache uses whatever value the base constructor kept.
            this.TimingCache = new TimingCache<Guid, TicketDetBusiness>(Mapper, CachingTime);
        }


        protected override TimingCache<Guid, TicketDetBusiness> TimingCache { get; set; }

        public async Task<List<TicketDetBusiness>> GetAllByTicketAsync(Guid ticketGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Because the call is awaited inside the using block, the monitor is disposed only
            // after the whole database read finishes.
            using (PerfMonitor perfMon = new PerfMonitor())
            {
                try
                {
                    return await DbRepository.GetAllByTicketAsync(ticketGuid);
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // A thread abort is returned as null without logging; other failures are
                    // logged and also returned as null, so callers see null for every failure.
                    return null;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Unlike the async version, exceptions from the database call reach the caller unlogged.
        /// </summary>
        public Task<List<TicketDetBusiness>> GetAllByTicket(Guid ticketGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            return DbRepository.GetAllByTicketAsync(ticketGuid);
        }

        public override async Task<ReturnedSaveFuncInfo> SaveAsync(TicketDetBusiness item, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Updates the parent ticket's modification data before saving the detail; if that step
            // throws, the detail is not saved.
            await ClsCache.StaticCache.CacheRepository.ITicket.UpdateModifiedAsync(item, tryCount, tranName);
            return await base.SaveAsync(item, tryCount, tranName);
        }

        public override IItemMapper<TicketDetBusiness, TicketDetBusiness> Mapper
        {
            get
            {
                return TicketDetMapper.Instance;                
            }
        }

        public override void Dispose()
        {
            try
            {
                // The database reference is cleared before base disposal; an exception from either
                // step is logged and not rethrown.
                DbRepository = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
