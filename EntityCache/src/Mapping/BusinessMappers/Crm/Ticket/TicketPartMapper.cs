/*
 * Maps ticket parts between the business and web types, and clones business parts. The three
 * directions don't copy the same fields. All of them share Guid, Modified, Name, ParentGuid, Desc,
 * Status and Index, but only the clone also copies the six server-status, delivery and
 * host-reference fields. As in the other mappers, null maps to null, exceptions are logged, the
 * partly filled target is returned, and MapList passes this mapper to the shared list helper.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Tickets;
using EntityCache.Mapping;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Crm.Ticket
{
    public class TicketPartMapper :
        IItemMapper<TicketPartBusiness,WebTicketPart>,
        IItemMapper<TicketPartBusiness,TicketPartBusiness>,
        IItemMapper<WebTicketPart,TicketPartBusiness>
    {

        /// <summary>
        /// Writes the seven shared fields to the web part; nothing else on a reused web destination
        /// is changed here.
        /// </summary>
        public WebTicketPart Map(TicketPartBusiness source, WebTicketPart destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebTicketPart();
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.Name = source.Name;
			    destination.ParentGuid = source.ParentGuid;
			    destination.Desc = source.Desc;
			    destination.Status = source.Status;
			    destination.Index = source.Index;
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<WebTicketPart> MapList(IEnumerable<TicketPartBusiness> source, List<WebTicketPart> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }


        /// <summary>
        /// The clone direction copies the seven shared fields plus ServerStatus, the delivery date,
        /// id and messages, and HostRefrenced, thirteen in all.
        /// </summary>
        public TicketPartBusiness Map(TicketPartBusiness source, TicketPartBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new TicketPartBusiness();
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.Name = source.Name;
			    destination.ParentGuid = source.ParentGuid;
			    destination.Desc = source.Desc;
			    destination.Status = source.Status;
			    destination.Index = source.Index;
                // These six fields are set only by this overload. A part mapped from a web part
                // keeps whatever delivery and status values a reused destination already had, or
                // the defaults of a new one.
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


        public List<TicketPartBusiness> MapList(IEnumerable<TicketPartBusiness> source, List<TicketPartBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }


        /// <summary>
        /// Copies only the seven shared fields. A business part taken through the web type and back
        /// therefore keeps the delivery and server-status fields of the destination it lands in.
        /// </summary>
        public TicketPartBusiness Map(WebTicketPart source, TicketPartBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new TicketPartBusiness();
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.Name = source.Name;
			    destination.ParentGuid = source.ParentGuid;
			    destination.Desc = source.Desc;
			    destination.Status = source.Status;
			    destination.Index = source.Index;
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<TicketPartBusiness> MapList(IEnumerable<WebTicketPart> source, List<TicketPartBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// A single stateless instance shared by callers; the private setter stops outside code
        /// from replacing it.
        /// </summary>
        public static TicketPartMapper Instance { get; private set; } = new TicketPartMapper();
    }
}
