/*
 * Copies the nineteen ticket-detail properties between TicketDetBusiness and WebTicketDet in both
 * directions, and from one TicketDetBusiness into another. Each Map overload either fills a
 * destination the caller passes, in place, or creates a new one, and then returns it. Each MapList
 * overload hands a sequence to MapperUtilities.MapList together with this mapper, so the item
 * conversion comes from the Map overload for the same type pair. The class holds no fields, so the
 * shared Instance carries no state between calls.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Tickets;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Crm.Ticket
{
    /// <summary>
    /// There is one IItemMapper implementation per type pair. Two overloads take a
    /// TicketDetBusiness source and differ only in the destination type, so a direct call that
    /// omits the destination matches both and does not compile; pass a typed destination or call
    /// through the interface.
    /// </summary>
    public class TicketDetMapper :
        IItemMapper<TicketDetBusiness, WebTicketDet>,
        IItemMapper<TicketDetBusiness, TicketDetBusiness>,
        IItemMapper<WebTicketDet, TicketDetBusiness>
    {
        /// <summary>
        /// The shared instance is created once, when the type is initialised. Its setter is
        /// private, and nothing in this class reassigns it.
        /// </summary>
        public static TicketDetMapper Instance { get; private set; } =
            new TicketDetMapper();

        #region TicketDetBusiness => WebTicketDet

        public WebTicketDet Map(TicketDetBusiness source,
            WebTicketDet destination = null)
        {
            try
            {
                // A null source returns null even when a destination was passed, and that object
                // is left untouched. For example, Map(null, existing) returns null while existing
                // keeps all its old values.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied destination is updated in place and the same reference is returned. A
                // new object is created only when none was given.
                destination = destination ?? new WebTicketDet();
                destination.Seen = source.Seen;
                destination.MasterGuid = source.MasterGuid;
                destination.SourceType = source.SourceType;
                destination.Source = source.Source;
                destination.SourceName = source.SourceName;
                destination.DateM = source.DateM;
                destination.Desc = source.Desc;
                destination.NextDateM = source.NextDateM;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.InsertDate = source.InsertDate;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                destination.Destination = source.Destination;
                destination.DestinationType = source.DestinationType;
            }
            catch (Exception ex)
            {
                // Exceptions from any getter or setter are logged and not rethrown. The method
                // then returns the destination with only the properties assigned before the
                // failing line.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Passes this instance as the IItemMapper for the TicketDetBusiness to WebTicketDet pair,
        /// so list conversion uses the overload above. The optional list is forwarded unchanged.
        /// </summary>
        public List<WebTicketDet> MapList(IEnumerable<TicketDetBusiness> source,
            List<WebTicketDet> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion

        #region TicketDetBusiness => TicketDetBusiness

        /// <summary>
        /// Uses the same nineteen properties and the same null, reuse and logging rules as the web
        /// mapping. With source and destination being the same object, each property is simply
        /// assigned to itself.
        /// </summary>
        public TicketDetBusiness Map(TicketDetBusiness source,
            TicketDetBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new TicketDetBusiness();
                destination.Seen = source.Seen;
                destination.MasterGuid = source.MasterGuid;
                destination.SourceType = source.SourceType;
                destination.Source = source.Source;
                destination.SourceName = source.SourceName;
                destination.DateM = source.DateM;
                destination.Desc = source.Desc;
                destination.NextDateM = source.NextDateM;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.InsertDate = source.InsertDate;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                destination.Destination = source.Destination;
                destination.DestinationType = source.DestinationType;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the business-to-business copy, with this as the item mapper.
        /// </summary>
        public List<TicketDetBusiness> MapList(IEnumerable<TicketDetBusiness> source,
            List<TicketDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion

        #region WebTicketDet => TicketDetBusiness

        /// <summary>
        /// Reverses the first mapping property for property, over the same nineteen properties.
        /// Anything else on a reused destination is left as it was.
        /// </summary>
        public TicketDetBusiness Map(WebTicketDet source,
            TicketDetBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new TicketDetBusiness();
                destination.Seen = source.Seen;
                destination.MasterGuid = source.MasterGuid;
                destination.SourceType = source.SourceType;
                destination.Source = source.Source;
                destination.SourceName = source.SourceName;
                destination.DateM = source.DateM;
                destination.Desc = source.Desc;
                destination.NextDateM = source.NextDateM;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.ServerStatus = source.ServerStatus;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.InsertDate = source.InsertDate;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                destination.Destination = source.Destination;
                destination.DestinationType = source.DestinationType;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the web-to-business mapping, with this as the item mapper.
        /// </summary>
        public List<TicketDetBusiness> MapList(IEnumerable<WebTicketDet> source,
            List<TicketDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion
    }
}
