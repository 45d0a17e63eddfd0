/*
 * Keeps tickets in a Guid-keyed timed cache over a syncing database repository that must also be
 * an ITicketRepository. Search merges in-memory title matches with database matches. Stamping a
 * modification edits the cached ticket before the database update. The latest-tickets fetch reads
 * from the database and refreshes each result in the cache. Failures are logged and become null,
 * or a failed save result, instead of exceptions.
 */
using EntityCache.Business.Tickets;
using EntityCache.Core.Repository;
using PacketParser.BusinessLayer;
using PacketParser.Caching;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace EntityCache.Cache.Repository
{
    public class TicketCacheRepository : SyncCacheRepository<TicketBusiness>, ITicketRepository
    {
        #region funcs
        
        private ITicketRepository DbRepository;

        public TicketCacheRepository(ISyncRepository<TicketBusiness> dbRepository, int CachingTime) : base(dbRepository, CachingTime)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            // The cast throws InvalidCastException when the given repository is not an
            // ITicketRepository, so a wrong repository fails here at construction rather than on a
            // later call.
            DbRepository = (ITicketRepository)dbRepository;
            TimingCache = new TimingCache<Guid, TicketBusiness>(this.Mapper, CachingTime);
        }

        #endregion funcs

        #region props
                
        protected override TimingCache<Guid, TicketBusiness> TimingCache { get; set; }

        #endregion props
        
        public async Task<List<TicketBusiness>> FullSearchAsync(string value)
        {
            try
            {
                // This check sits inside the try, so on a disposed instance the exception is
                // caught and logged, and null is returned instead of the exception.
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                if (string.IsNullOrEmpty(value))
                {
                    return await GetAllAsync();
                }

                // Title.Contains is case-sensitive; a ticket with a null Title does not match.
                var res = TimingCache.GetAll().Where(w => (w.Title ?? "").Contains(value)).ToList();
                // The database is always searched, and its matches that are not cached are added
                // to the cached ones.
                // Requires the database repository to be a TicketPersistenceRepository; otherwise
                // the cast throws and the method returns null.
                var dbRes = await ((Persistence.Repository.Tickets.TicketPersistenceRepository)DbRepository).FullSearchAsync(value);
                if (res.Any())
                {
                    if (dbRes != null)
                    {
                        // Worked case: the cache matches A and B, and the database returns B and
                        // C. Only C is missing, so the result is A, B, C, with the cached items
                        // first.
                        var missing = dbRes.Where(d => res.All(r => r.Guid != d.Guid)).ToList();
                        res.AddRange(missing);
                    }
                    return res;
                }


               // When nothing in the cache matches, the database result is returned as it is,
               // which may itself be null.
               return dbRes;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                return null;
            }
        }

        public async Task<ReturnedSaveFuncInfo> UpdateModifiedAsync(TicketDetBusiness ticketDet, short tryCount, string tranName)
        {
            #region Validation           

            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            #endregion Validation
            var monitor = new PerfMonitor(nameof(UpdateModifiedAsync));
            try
            {
                // The ticket is found by the detail's MasterGuid. When it is not cached, val stays
                // null and only the database is updated.
                TimingCache.TryGetValue(ticketDet.MasterGuid, out TicketBusiness val);
                if (val != null)
                {
                    // The cached copy is changed in place before the database call, so it already
                    // shows the new time and last conversation even if that update then fails.
                    val.Modified = DateTime.Now;
                    val.LastConversation = ticketDet.ShortDesc();
                }
                return await DbRepository.UpdateModifiedAsync(ticketDet, tryCount, tranName);
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
                // A failed call returns a ReturnedSaveFuncInfo built from the exception instead of
                // throwing.
                return new ReturnedSaveFuncInfo(exp);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        #region implement abstract
        
        public override IItemMapper<TicketBusiness, TicketBusiness> Mapper
        {
            get
            {
                return Mapping.BusinessMappers.Crm.Ticket.TicketMapper.Instance;
            }
        }
        #endregion implement abstract

        public override void Dispose()
        {
            try
            {
                // There is no disposed guard here. The field is cleared before base.Dispose, and a
                // failure in either step is only logged.
                DbRepository = null;

                base.Dispose();
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }
        }

        public async Task<List<TicketBusiness>> GetLatest(int count)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
            var monitor = new PerfMonitor(nameof(GetLatest));
            try
            {
                // The count goes to the database unchanged; the cache is not consulted for this
                // query.
                var list = await DbRepository.GetLatest(count);
                if (list != null && list.Any())
                {
                    foreach (var item in list)
                    {
                        // Each fetched ticket is handed to the TimingCache's UpdateTime under its
                        // own Guid.
                        TimingCache.UpdateTime(item.Guid, item);
                    }
                    return list;
                }
                // An empty database result returns null, the same as a failure, rather than an
                // empty list.
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }
    }
}
