/*
 * Reads and updates tickets stored in SQLite on top of the shared base repository. FullSearchAsync
 * matches titles containing a text and GetLatest takes the newest tickets by DateM; both turn rows
 * into TicketBusiness objects through the nested mapper and return null when nothing matches or an
 * error occurs. UpdateModifiedAsync stamps a ticket's Modified time and LastConversation from one
 * of its detail records with raw SQL under the shared database semaphore, retrying after
 * one-second pauses. Dispose is guarded against repeat calls and clears the mapper, after which
 * MapFromDatabase and MapToDatabase return null.
 */
using EntityCache.Business.Tickets;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using EntityCache.Entities.Tickets;
using PacketParser.BusinessLayer;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PacketParser.Entities;

namespace EntityCache.Persistence.Repository.Tickets
{
    class TicketPersistenceRepository
        : PersistenceSyncRepository<TicketBusiness, Ticket>, ITicketRepository
    {
        /// <summary>
        /// Settable so Dispose can clear it; one instance serves both mapping directions.
        /// </summary>
        private TicketPersistenceRepository.mapper Mapper { get; set; } = new mapper();

        public TicketPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        public async Task<List<TicketBusiness>> FullSearchAsync(string value)
        {
            // Fails at once when disposed, before the connection or the cleared mapper is touched.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using var monitor = new PerfMonitor(nameof(FullSearchAsync));
            try
            {
                // No ordering or limit is applied, so every ticket whose Title contains value is
                // loaded.
                var list = await AsyncConnection
                    .Table<Ticket>()
                    .Where(w => w.Title.Contains(value))
                    .ToListAsync();

                // An empty result gives null, not an empty list, so callers see null both for no
                // match and for the logged failure below. A new list is supplied as the
                // destination to fill.
                return list.Any() ?
                    MapFromDatabase.MapList(list, new List<TicketBusiness>()) :
                    null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Sets the parent ticket's Modified to the current local time and its LastConversation to
        /// ticketDet.ShortDesc(), finding the ticket by ticketDet.MasterGuid. tryCount is the
        /// number of retries allowed after the first failed attempt.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> UpdateModifiedAsync(
            TicketDetBusiness ticketDet, short tryCount, string tranName)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            using var monitor = new PerfMonitor(nameof(UpdateModifiedAsync));
            try
            {
                // Awaited outside the inner try, so if acquiring fails the Release below is not
                // reached; this update waits while any other holder has Locks.DbSemaphore.
                await Locks.DbSemaphore.WaitAsync();

                try
                {
                    // Values bind to the ? placeholders in order: Modified, LastConversation, then
                    // the key. nameof(TicketDet.Guid) yields the text Guid, the same name as the
                    // ticket's key property. The time is written with DateTime.Now.ToString(), so
                    // its format follows the current culture.
                    await AsyncConnection.ExecuteAsync(
                        $"update {nameof(Ticket)} set {nameof(Ticket.Modified)}=? , " +
                        $"{nameof(Ticket.LastConversation)}=? where {nameof(TicketDet.Guid)}=?",
                        DateTime.Now.ToString(), ticketDet.ShortDesc(), ticketDet.MasterGuid.ToString());
                }
                finally
                {
                    // Released in finally so a failed statement still frees the semaphore;
                    // otherwise the retry below could block waiting for it.
                    Locks.DbSemaphore.Release();
                }

                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                // Example: tryCount 2 gives up to three attempts. The result of a retry is
                // returned.
                if (tryCount > 0)
                {
                    // Waits one second between attempts; the pre-decrement passes the reduced
                    // count to the next call.
                    await Task.Delay(1000);
                    return await UpdateModifiedAsync(ticketDet, --tryCount, tranName);
                }
                // Reached only when no retries remain; the exception is logged and also carried
                // back in the result.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        public override void Dispose()
        {
            try
            {
                // Repeated Dispose calls return here without touching the mapper or the base.
                if (IsDisposed)
                {
                    return;
                }

                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public async Task<List<TicketBusiness>> GetLatest(int count)
        {
            if (IsDisposed) throw new ObjectDisposedException(GetType().Name);

            using var monitor = new PerfMonitor(nameof(GetLatest));
            try
            {
                // Newest first by DateM, capped at count rows. Example: count 5 over 3 stored
                // tickets returns those 3; over an empty table the method returns null.
                var list = await AsyncConnection
                    .Table<Ticket>()
                    .OrderByDescending(x => x.DateM)
                    .Take(count)
                    .ToListAsync();

                return list.Count > 0 ?
                    MapFromDatabase.MapList(list, new List<TicketBusiness>()) :
                    null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        public override IItemMapper<Ticket, TicketBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<TicketBusiness, Ticket> MapToDatabase => Mapper;

        private class mapper
            : IItemMapper<TicketBusiness, Ticket>, IItemMapper<Ticket, TicketBusiness>
        {
            /// <summary>
            /// Copies business values onto a row, reusing destination or creating a new one; a null
            /// source returns null whatever destination was. If a property copy throws, the error
            /// is logged and the partly filled row is returned.
            /// </summary>
            public Ticket Map(TicketBusiness source, Ticket destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination ??= new Ticket();

                    destination.Guid = source.Guid;
                    destination.SourceType = source.SourceType;
                    destination.Source = source.Source;
                    destination.Title = source.Title;
                    destination.DateM = source.DateM;
                    destination.DateSh = source.DateSh;
                    destination.Desc = source.Desc;
                    destination.PartGuid = source.PartGuid;
                    destination.DestinationType = source.DestinationType;
                    destination.Destination = source.Destination;
                    destination.TicketStatus = source.TicketStatus;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.SecondSide = source.SecondSide;
                    destination.DescSecondSide = source.DescSecondSide;
                    destination.Modified = source.Modified;
                    destination.LastConversation = source.LastConversation;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// Reverse direction, reusing or creating a TicketBusiness by the same null and
            /// exception rules as the method above.
            /// </summary>
            public TicketBusiness Map(Ticket source, TicketBusiness destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination ??= new TicketBusiness();

                    destination.Guid = source.Guid;
                    destination.SourceType = source.SourceType;
                    destination.Source = source.Source;
                    destination.Title = source.Title;
                    destination.DateM = source.DateM;
                    destination.Desc = source.Desc;
                    destination.PartGuid = source.PartGuid;
                    destination.DestinationType = source.DestinationType;
                    destination.Destination = source.Destination;
                    destination.TicketStatus = source.TicketStatus;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.SecondSide = source.SecondSide;
                    destination.DescSecondSide = source.DescSecondSide;
                    destination.Modified = source.Modified;
                    destination.LastConversation = source.LastConversation;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// The list forms give this instance to MapperUtilities, which selects the matching
            /// single-item Map for each element.
            /// </summary>
            public List<Ticket> MapList(IEnumerable<TicketBusiness> source, List<Ticket> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<TicketBusiness> MapList(IEnumerable<Ticket> source, List<TicketBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
