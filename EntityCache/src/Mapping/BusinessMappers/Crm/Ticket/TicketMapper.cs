/*
 * Moves ticket data between the business ticket type and the web ticket type in both directions,
 * and clones business tickets. Each direction copies the same twenty fields: source, destination,
 * status, text, delivery details, host reference and last conversation. Map fills a supplied
 * target or a new one, and MapList hands a sequence plus this mapper to the shared list helper.
 * Null sources map to null, and exceptions are logged and swallowed, so callers get back the
 * target as far as it was filled. The static Instance is stateless and can be shared.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Tickets;
using EntityCache.Mapping;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Crm.Ticket
{
    /// <summary>
    /// Three interface implementations let the one class act as the mapper for web output, for
    /// cloning and for web input.
    /// </summary>
    public class TicketMapper :
        IItemMapper<TicketBusiness,WebTicket>,
        IItemMapper<TicketBusiness,TicketBusiness>,
        IItemMapper<WebTicket,TicketBusiness>
    {

        /// <summary>
        /// Copies all twenty ticket fields onto the web object, so the web copy also carries the
        /// delivery and server-status fields. When a destination is passed, these fields are
        /// overwritten on it and no other property of it is assigned here.
        /// </summary>
        public WebTicket Map(TicketBusiness source, WebTicket destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // The ?? keeps a caller's object and its identity, so an existing object can be
                // refreshed in place. A new one is made only when none is given.
                destination = destination ?? new WebTicket();
                destination.Modified = source.Modified;
			    destination.SourceType = source.SourceType;
			    destination.Source = source.Source;
			    destination.Title = source.Title;
			    destination.DateM = source.DateM;
			    destination.Desc = source.Desc;
			    destination.PartGuid = source.PartGuid;
			    destination.DestinationType = source.DestinationType;
			    destination.Destination = source.Destination;
			    destination.TicketStatus = source.TicketStatus;
			    destination.SecondSide = source.SecondSide;
			    destination.DescSecondSide = source.DescSecondSide;
			    // Guid is assigned after the descriptive fields. If an earlier assignment throws,
			    // the guid and every field after it keep their old values on a reused destination.
			    destination.Guid = source.Guid;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                        
				// No new object is made for LastConversation; the target gets the source's value
				// as it is.
				destination.LastConversation = source.LastConversation;
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<WebTicket> MapList(IEnumerable<TicketBusiness> source, List<WebTicket> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }


        /// <summary>
        /// The clone direction copies the same twenty fields, so a fresh TicketBusiness from here
        /// matches its source on each of them, while any reference-typed values are shared.
        /// </summary>
        public TicketBusiness Map(TicketBusiness source, TicketBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new TicketBusiness();
                destination.Modified = source.Modified;
			    destination.SourceType = source.SourceType;
			    destination.Source = source.Source;
			    destination.Title = source.Title;
			    destination.DateM = source.DateM;
			    destination.Desc = source.Desc;
			    destination.PartGuid = source.PartGuid;
			    destination.DestinationType = source.DestinationType;
			    destination.Destination = source.Destination;
			    destination.TicketStatus = source.TicketStatus;
			    destination.SecondSide = source.SecondSide;
			    destination.DescSecondSide = source.DescSecondSide;
			    destination.Guid = source.Guid;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                        
				destination.LastConversation = source.LastConversation;
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<TicketBusiness> MapList(IEnumerable<TicketBusiness> source, List<TicketBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }


        /// <summary>
        /// The web-to-business direction mirrors the other two exactly, so a ticket sent out as a
        /// WebTicket and mapped back keeps all twenty fields.
        /// </summary>
        public TicketBusiness Map(WebTicket source, TicketBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new TicketBusiness();
                destination.Modified = source.Modified;
			    destination.SourceType = source.SourceType;
			    destination.Source = source.Source;
			    destination.Title = source.Title;
			    destination.DateM = source.DateM;
			    destination.Desc = source.Desc;
			    destination.PartGuid = source.PartGuid;
			    destination.DestinationType = source.DestinationType;
			    destination.Destination = source.Destination;
			    destination.TicketStatus = source.TicketStatus;
			    destination.SecondSide = source.SecondSide;
			    destination.DescSecondSide = source.DescSecondSide;
			    destination.Guid = source.Guid;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                        
				destination.LastConversation = source.LastConversation;
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        /// <summary>
        /// A WebTicket source with a TicketBusiness list matches the web-to-business interface when
        /// this mapper is handed to the helper.
        /// </summary>
        public List<TicketBusiness> MapList(IEnumerable<WebTicket> source, List<TicketBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public static TicketMapper Instance { get; private set; } = new TicketMapper();
    }
}
