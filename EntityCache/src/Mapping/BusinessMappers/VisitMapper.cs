/*
 * Copies visit records between VisitBusiness and WebVisit in three directions. Each Map keeps a
 * local Line counter showing how far the copy has got. If an exception is caught, the counter goes
 * into the WebErrorLog message, and the destination is returned as filled so far. Ticket GUIDs are
 * copied into a new list with ToList, so a non-null collection is never shared between source and
 * destination. Every other property is a plain assignment. The MapList overloads forward to
 * MapperUtilities.MapList with this mapper.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// One object implements the mapper for all three type pairs.
    /// </summary>
    public class VisitMapper :

        IItemMapper<VisitBusiness, WebVisit>,
        IItemMapper<VisitBusiness, VisitBusiness>,
        IItemMapper<WebVisit, VisitBusiness>

    {


        static VisitMapper()
        {

        }
        public VisitMapper()
        {

        }
        /// <summary>
        /// Shared instance. The mapper keeps no fields, so sharing it carries no state between
        /// calls.
        /// </summary>
        public static VisitMapper Instance { get; private set; } = new VisitMapper();

        #region Web Service Map
        public WebVisit Map(VisitBusiness source, WebVisit destination = null)
        {
            // Progress marker for the error log. 0 means the failure came before the destination
            // existed, and each later value names the step that was running. The numbering is
            // local to each method. Here, step 2 covers both Guid and Modified, while the other
            // two Map methods give Modified its own step. So the same number points at different
            // fields across methods.
            int Line = 0;
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                Line = 1;

                destination = destination ?? new WebVisit();
                Line = 2;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                Line = 3;
                destination.ScheduledDate = source.ScheduledDate;
                Line = 4;
                destination.StartDate = source.StartDate;
                Line = 5;
                destination.CreationdDate = source.CreationdDate;
                Line = 6;
                destination.Description = source.Description;
                Line = 7;
                destination.VisitNo = source.VisitNo;
                Line = 8;
                destination.VisitIsCompleted = source.VisitIsCompleted;
                Line = 9;
                destination.ServerStatus = source.ServerStatus;
                Line = 10;
                destination.DeliveryDate = source.DeliveryDate;
                Line = 11;
                destination.DeliveryId = source.DeliveryId;
                Line = 12;
                destination.DeliveryMessage = source.DeliveryMessage;
                Line = 13;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                Line = 14;
                destination.HostRefrenced = source.HostRefrenced;
                Line = 15;
                // ToList builds a new list, so later changes to either object's TicketGuids list
                // do not reach the other. A null source list stays null.
                destination.TicketGuids = source.TicketGuids?.ToList();
            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex, $" The Error In Line {Line}");
            }
            return destination;
        }

        public List<WebVisit> MapList(IEnumerable<VisitBusiness> source, List<WebVisit> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion Web Service Map

        #region Start Map Business

        /// <summary>
        /// Business to business copy. Unlike the user information mapper, it does no version check,
        /// so a non-null source always overwrites the destination.
        /// </summary>
        public VisitBusiness Map(VisitBusiness source, VisitBusiness destination = null)
        {
            int Line = 0;
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;

                }
                Line = 1;
                destination = destination ?? new VisitBusiness();
                Line = 2;
                destination.Guid = source.Guid;
                Line = 3;
                destination.Modified = source.Modified;
                Line = 4;
                destination.ScheduledDate = source.ScheduledDate;
                Line = 5;
                destination.StartDate = source.StartDate;
                Line = 6;
                destination.CreationdDate = source.CreationdDate;
                Line = 7;
                destination.Description = source.Description;
                Line = 8;
                destination.VisitNo = source.VisitNo;
                Line = 9;
                destination.VisitIsCompleted = source.VisitIsCompleted;
                Line = 10;
                destination.ServerStatus = source.ServerStatus;
                Line = 11;
                destination.DeliveryDate = source.DeliveryDate;
                Line = 12;
                destination.DeliveryId = source.DeliveryId;
                Line = 13;
                destination.DeliveryMessage = source.DeliveryMessage;
                Line = 14;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                Line = 15;
                destination.HostRefrenced = source.HostRefrenced;
                Line = 16;
                // ToList gives the copy its own list instead of sharing the source's.
                destination.TicketGuids = source?.TicketGuids?.ToList();
            }
            catch (Exception ex)
            {

                // This copy logs "The Line Error Is", while both web directions log "The Error In
                // Line". The wording separates this copy from the web ones but cannot tell the two
                // web directions apart.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"The Line Error Is {Line} ");

            }
            return destination;

        }


        public List<VisitBusiness> MapList(IEnumerable<VisitBusiness> source, List<VisitBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion Business Map

        /// <summary>
        /// Web to business copy, with the same step numbering as the business to business copy.
        /// </summary>
        public VisitBusiness Map(WebVisit source, VisitBusiness destination = null)
        {
            int Line = 0;
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;

                }
                Line = 1;
                destination = destination ?? new VisitBusiness();
                Line = 2;
                destination.Guid = source.Guid;
                Line = 3;
                destination.Modified = source.Modified;
                Line = 4;
                destination.ScheduledDate = source.ScheduledDate;
                Line = 5;
                destination.StartDate = source.StartDate;
                Line = 6;
                destination.CreationdDate = source.CreationdDate;
                Line = 7;
                destination.Description = source.Description;
                Line = 8;
                destination.VisitNo = source.VisitNo;
                Line = 9;
                destination.VisitIsCompleted = source.VisitIsCompleted;
                Line = 10;
                destination.ServerStatus = source.ServerStatus;
                Line = 11;
                destination.DeliveryDate = source.DeliveryDate;
                Line = 12;
                destination.DeliveryId = source.DeliveryId;
                Line = 13;
                destination.DeliveryMessage = source.DeliveryMessage;
                Line = 14;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                Line = 15;
                destination.HostRefrenced = source.HostRefrenced;
                Line = 16;
                // Copies the ticket GUIDs into a fresh list. A null list stays null.
                destination.TicketGuids = source.TicketGuids?.ToList();
            }
            catch (Exception ex)
            {

                // Logged with the step reached and swallowed. A partly copied destination may be
                // returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $" The Error In Line :{Line}");

            }
            return destination;

        }



        /// <summary>
        /// Applies the web-to-business Map above to each element.
        /// </summary>
        public List<VisitBusiness> MapList(IEnumerable<WebVisit> source, List<VisitBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
