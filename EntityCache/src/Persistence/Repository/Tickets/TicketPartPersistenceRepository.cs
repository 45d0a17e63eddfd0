/*
 * Stores ticket parts in SQLite through the shared base repository, adding only the conversion
 * between TicketPart rows and TicketPartBusiness objects. A nested mapper copies the same thirteen
 * fields in both directions and is exposed as both MapFromDatabase and MapToDatabase. Dispose
 * returns early on a second call and otherwise clears the mapper before disposing the base.
 */
using EntityCache.Business.Tickets;
using EntityCache.Core.Repository.Tickets;
using EntityCache.Entities;
using EntityCache.Entities.Tickets;
using PacketParser.Mapping;
using SQLite;
using System;
using System.Collections.Generic;
using PacketParser.Entities;

namespace EntityCache.Persistence.Repository.Tickets
{
    class TicketPartPersistenceRepository
        : PersistenceSyncRepository<TicketPartBusiness, TicketPart>, ITicketPartRepository
    {
        /// <summary>
        /// Settable so Dispose can drop it; the single instance implements both mapping interfaces.
        /// </summary>
        private TicketPartPersistenceRepository.mapper Mapper { get; set; } = new mapper();

        public TicketPartPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }

        public override void Dispose()
        {
            try
            {
                // The guard makes repeated Dispose calls harmless: the mapper is not cleared again
                // and base.Dispose is called from here only once.
                if (IsDisposed == true) return;

                // After this both mapper properties return null; exceptions raised during disposal
                // are logged, not thrown.
                Mapper = null;

                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Both directions resolve to the same object; the compiler picks the Map overload from the
        /// argument types.
        /// </summary>
        public override IItemMapper<TicketPart, TicketPartBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<TicketPartBusiness, TicketPart> MapToDatabase => Mapper;

        private class mapper
            : IItemMapper<TicketPartBusiness, TicketPart>, IItemMapper<TicketPart, TicketPartBusiness>
        {
            /// <summary>
            /// Writes business values onto a row, reusing destination when given or creating a new
            /// one. A null source yields null whatever destination was. If a property copy throws,
            /// the error is logged and the partly filled destination is returned.
            /// </summary>
            public TicketPart Map(TicketPartBusiness source, TicketPart destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination ??= new TicketPart();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.ParentGuid = source.ParentGuid;
                    destination.Desc = source.Desc;
                    destination.Status = source.Status;
                    destination.Index = source.Index;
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
            /// Mirror of the method above over the same field list, reusing or creating a
            /// TicketPartBusiness by the same rules.
            /// </summary>
            public TicketPartBusiness Map(TicketPart source, TicketPartBusiness destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination ??= new TicketPartBusiness();

                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Name = source.Name;
                    destination.ParentGuid = source.ParentGuid;
                    destination.Desc = source.Desc;
                    destination.Status = source.Status;
                    destination.Index = source.Index;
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
            public List<TicketPart> MapList(IEnumerable<TicketPartBusiness> source, List<TicketPart> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
            public List<TicketPartBusiness> MapList(IEnumerable<TicketPart> source, List<TicketPartBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }       
        }
    }
}
