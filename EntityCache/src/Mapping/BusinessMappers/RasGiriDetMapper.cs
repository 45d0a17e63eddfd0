/*
 * Copies the six properties of a RasGiriDet record (Guid, Modified, Price, Enheraf, Description
 * and DateM) from the business type to the web entity type, back again, and from one business
 * object onto another. Each Map overload creates the destination when none is passed, assigns the
 * properties directly and returns it. The MapList overloads pass whole sequences to
 * MapperUtilities.MapList with this mapper as the per-item converter.
 */
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using PacketParser.Entities;
using EntityCache.Business;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// The three IItemMapper pairings let one stateless instance serve all three conversions. Each
    /// overload copies the same six properties, so a property added to one type has to be added to
    /// all three bodies.
    /// </summary>
    public class RasGiriDetMapper : IItemMapper<RasGiriDetBusiness, WebRasGiriDet>, IItemMapper<RasGiriDetBusiness, RasGiriDetBusiness>,
        IItemMapper<WebRasGiriDet, RasGiriDetBusiness>
       
    {
        public WebRasGiriDet Map(RasGiriDetBusiness source, WebRasGiriDet destination = null)
        {
            try
            {
                // A null source returns null and leaves any supplied destination unchanged.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A passed-in destination is overwritten in place and is the same object returned.
                destination = destination ?? new WebRasGiriDet();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.Price = source.Price;
                destination.Enheraf = source.Enheraf;
                destination.Description = source.Description;
                destination.DateM = source.DateM;



            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; the destination is returned with only
                // the properties set before the failure.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Batch form: the element types pick the business-to-web pairing for each item.
        /// </summary>
        public List<WebRasGiriDet> MapList(IEnumerable<RasGiriDetBusiness> source, List<WebRasGiriDet> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public RasGiriDetBusiness Map(RasGiriDetBusiness source, RasGiriDetBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new RasGiriDetBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.Price = source.Price;
                destination.Enheraf = source.Enheraf;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

         public List<RasGiriDetBusiness> MapList(IEnumerable<RasGiriDetBusiness> source, List<RasGiriDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// The reverse of the first overload, copying the same six properties, so a round trip
        /// through the web type carries all of them.
        /// </summary>
        public RasGiriDetBusiness Map(WebRasGiriDet source, RasGiriDetBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new RasGiriDetBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.Price = source.Price;
                destination.Enheraf = source.Enheraf;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }


        public List<RasGiriDetBusiness> MapList(IEnumerable<WebRasGiriDet> source, List<RasGiriDetBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }


        /// <summary>
        /// A single shared instance, created once; the class has no fields, so callers can share
        /// it.
        /// </summary>
        public static RasGiriDetMapper Instance { get; private set; } = new RasGiriDetMapper();

        
    }
}
