/*
 * Copies BazaryabCust records between BazaryabCustBusiness and WebBazaryabCust in both directions,
 * and from one business object to another, assigning the same five properties in each case. Every
 * Map returns null for a null source and otherwise fills the supplied destination in place, or a
 * new object. Any exception is logged, and the destination is still returned as filled so far.
 * MapList overloads delegate sequences to MapperUtilities.MapList with this instance, and the
 * static Instance is a shared mapper with no fields.
 */
using EntityCache.Business;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers
{
    using PacketParser.Mapping;

    public class BazaryabCustMapper : IItemMapper<BazaryabCustBusiness, WebBazaryabCust>, IItemMapper<BazaryabCustBusiness, BazaryabCustBusiness>, IItemMapper<WebBazaryabCust, BazaryabCustBusiness>
    {
        /// <summary>
        /// Business to Web: the returned object is the supplied destination when one is given,
        /// otherwise a new WebBazaryabCust.
        /// </summary>
        public WebBazaryabCust Map(BazaryabCustBusiness source, WebBazaryabCust destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebBazaryabCust();

                // Plain assignments: no value is converted or checked, so whatever the source
                // holds, null or empty included, reaches the destination.
                destination.BazaryabGuid = source.BazaryabGuid;
                destination.CustGuid = source.CustGuid;
                destination.Guid = source.Guid;
                destination.Description = source.Description;
                destination.MantagheGuid = source.MantagheGuid;
            }
            catch (System.Exception exception)
            {
                // Errors are logged and not rethrown; the caller receives the destination filled
                // up to the failing assignment.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        public List<WebBazaryabCust> MapList(IEnumerable<BazaryabCustBusiness> source, List<WebBazaryabCust> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business to business: without a destination this yields a separate copy carrying the
        /// same five values.
        /// </summary>
        public BazaryabCustBusiness Map(BazaryabCustBusiness source, BazaryabCustBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new BazaryabCustBusiness();

                destination.BazaryabGuid = source.BazaryabGuid;
                destination.CustGuid = source.CustGuid;
                destination.Guid = source.Guid;
                destination.Description = source.Description;
                destination.MantagheGuid = source.MantagheGuid;
            }
            catch (System.Exception exception)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        public List<BazaryabCustBusiness> MapList(IEnumerable<BazaryabCustBusiness> source, List<BazaryabCustBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web to business, mirroring the first overload; adding a property means updating all
        /// three Map methods.
        /// </summary>
        public BazaryabCustBusiness Map(WebBazaryabCust source, BazaryabCustBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new BazaryabCustBusiness();

                destination.BazaryabGuid = source.BazaryabGuid;
                destination.CustGuid = source.CustGuid;
                destination.Guid = source.Guid;
                destination.Description = source.Description;
                destination.MantagheGuid = source.MantagheGuid;
            }
            catch (System.Exception exception)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        public List<BazaryabCustBusiness> MapList(IEnumerable<WebBazaryabCust> source, List<BazaryabCustBusiness> destination = null)
        {
            // Delegates the sequence to MapperUtilities.MapList with this mapper as the item
            // mapper.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Singleton Pattern
        /// </summary>
        public static BazaryabCustMapper Instance { get; private set; } = new BazaryabCustMapper();
    }
}
