/*
 * Copies last-price records between LastPriceBusiness and WebLastPrice in both directions, and
 * from one LastPriceBusiness into another. Each Map overload copies the same five properties into
 * the destination the caller passes, or into a new object when none is passed: Date, Price,
 * TafsilGuid, PrdGuid and Invalidated. Each MapList overload hands a sequence and an optional
 * target list to MapperUtilities.MapList, passing this mapper along with them. The class has no
 * instance fields, so the shared Instance carries no state from one call to the next.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    public class LastPriceMapper :
        IItemMapper<LastPriceBusiness, WebLastPrice> ,
        IItemMapper<LastPriceBusiness, LastPriceBusiness> ,
        IItemMapper<WebLastPrice, LastPriceBusiness>
    {
        /// <summary>
        /// Created once when the class is initialised. The private setter stops outside code from
        /// replacing it.
        /// </summary>
        public static LastPriceMapper Instance { get; private set; } = new LastPriceMapper();
        /// <summary>
        /// A null source returns null even when a destination was passed, and that destination is
        /// left untouched. An exception while copying is logged through WebErrorLog and swallowed.
        /// The caller then gets back a destination that may be only partly filled: if setting Price
        /// threw, Date would already be copied and the three properties after it would keep their
        /// old values.
        /// </summary>
        public WebLastPrice Map(LastPriceBusiness source, WebLastPrice destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new WebLastPrice();
                destination.Date = source.Date;
                destination.Price = source.Price;
                destination.TafsilGuid = source.TafsilGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.Invalidated = source.Invalidated;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<WebLastPrice> MapList(IEnumerable<LastPriceBusiness> source, List<WebLastPrice> destination = null)
        {
            // This instance is passed as the mapper for LastPriceBusiness-to-WebLastPrice items.
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }

        public LastPriceBusiness Map(LastPriceBusiness source, LastPriceBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new LastPriceBusiness();
                destination.Date = source.Date;
                destination.Price = source.Price;
                destination.TafsilGuid = source.TafsilGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.Invalidated = source.Invalidated;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<LastPriceBusiness> MapList(IEnumerable<LastPriceBusiness> source, List<LastPriceBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
        public LastPriceBusiness Map(WebLastPrice source, LastPriceBusiness destination = null)
        {
            try
            {
                if (source == null) { destination = null; return destination; }

                destination = destination ?? new LastPriceBusiness();
                destination.Date = source.Date;
                destination.Price = source.Price;
                destination.TafsilGuid = source.TafsilGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.Invalidated = source.Invalidated;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<LastPriceBusiness> MapList(IEnumerable<WebLastPrice> source, List<LastPriceBusiness> destination = null)
        {
            return MapperUtilities.MapList(source: source, mapper: this, destination: destination);
        }
    }
}
