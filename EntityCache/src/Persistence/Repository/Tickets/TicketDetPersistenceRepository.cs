/*
 * Loads and converts ticket detail records stored in SQLite. GetAllByTicketAsync queries the
 * TicketDet table for rows whose MasterGuid matches a ticket and turns them into TicketDetBusiness
 * objects through MapFromDatabase. One nested mapper instance serves both directions, copying the
 * same field set between TicketDet and TicketDetBusiness, and the base repository reaches it
 * through MapFromDatabase and MapToDatabase. Dispose drops that mapper, so both properties return
 * null afterwards.
 */
using EntityCache.Business.Tickets;
using EntityCache.Core.Repository.Tickets;
using EntityCache.Entities;
using EntityCache.Entities.Tickets;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PacketParser.Entities;

namespace EntityCache.Persistence.Repository.Tickets
{
    class TicketDetPersistenceRepository
        : PersistenceSyncRepository<TicketDetBusiness, TicketDet>, ITicketDetRepository
    {
        /// <summary>
        /// Held in a settable property so Dispose can clear it; the one instance is shared by both
        /// mapping directions.
        /// </summary>
        private TicketDetPersistenceRepository.mapper Mapper { get; set; } = new mapper();

        public TicketDetPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        public async Task<List<TicketDetBusiness>> GetAllByTicketAsync(Guid ticketGuid)
        {
            // Checked before any query, so a disposed repository fails at once instead of using
            // its connection or a cleared mapper.
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            // Declared with using, so it is disposed when the method returns and spans both the
            // query and the mapping.
            using var monitor = new PerfMonitor(nameof(GetAllByTicketAsync), "TicketDetPersistenceRepository.GetAllByTicketAsync");
            try
            {
                // Filters on MasterGuid, the link to the owning ticket; no ordering is applied, so
                // rows come back in whatever order SQLite yields them.
                var list = await AsyncConnection
                    .Table<TicketDet>()
                    .Where(x => x.MasterGuid == ticketGuid)
                    .ToListAsync();

                // A ticket with no details gets the mapper's result for an empty list rather than
                // null; the null returns are in the catch branches below.
                return MapFromDatabase.MapList(list);
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                // A thread abort is swallowed without logging and reported as null, the same
                // result callers get for other failures.
                return null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        public override void Dispose()
        {
            try
            {
                // Cleared before base.Dispose runs; an exception from either step is logged rather
                // than thrown to the caller.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override IItemMapper<TicketDet, TicketDetBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<TicketDetBusiness, TicketDet> MapToDatabase => Mapper;

        private class mapper
            : IItemMapper<TicketDetBusiness, TicketDet>, IItemMapper<TicketDet, TicketDetBusiness>
        {
            /// <summary>
            /// Copies a business object onto a database row. A supplied destination is updated in
            /// place and returned; otherwise a new row is created. A null source returns null even
            /// when a destination was passed. If a property copy throws, the error is logged and
            /// the partly filled destination is returned.
            /// </summary>
            public TicketDet Map(TicketDetBusiness source, TicketDet destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination ??= new TicketDet();

                    destination.Guid = source.Guid;
                    destination.Seen = source.Seen;
                    destination.Modified = source.Modified;
                    destination.MasterGuid = source.MasterGuid;
                    destination.DateM = source.DateM;
                    destination.SourceType = source.SourceType;
                    destination.Source = source.Source;
                    destination.SourceName = source.SourceName;
                    destination.Desc = source.Desc;
                    destination.NextDateM = source.NextDateM;
                    destination.DestinationType = source.DestinationType;
                    destination.InsertDate = source.InsertDate;
                    destination.Destination = source.Destination;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// Reverse of the method above over the same field list, so a row copied through both
            /// methods keeps these fields unchanged.
            /// </summary>
            public TicketDetBusiness Map(TicketDet source, TicketDetBusiness destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination ??= new TicketDetBusiness();

                    destination.Guid = source.Guid;
                    destination.Seen = source.Seen;
                    destination.Modified = source.Modified;
                    destination.MasterGuid = source.MasterGuid;
                    destination.DateM = source.DateM;
                    destination.SourceType = source.SourceType;
                    destination.Source = source.Source;
                    destination.SourceName = source.SourceName;
                    destination.Desc = source.Desc;
                    destination.NextDateM = source.NextDateM;
                    destination.DestinationType = source.DestinationType;
                    destination.InsertDate = source.InsertDate;
                    destination.Destination = source.Destination;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return destination;
            }
            /// <summary>
            /// The list forms hand this instance to MapperUtilities, which uses the matching
            /// single-item Map for each element.
            /// </summary>
            public List<TicketDet> MapList(IEnumerable<TicketDetBusiness> source, List<TicketDet> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<TicketDetBusiness> MapList(IEnumerable<TicketDet> source, List<TicketDetBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
