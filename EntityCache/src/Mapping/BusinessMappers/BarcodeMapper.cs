/*
 * Copies barcode records between BarcodeBusiness and WebBarcode in both directions, and from one
 * BarcodeBusiness to another. Every Map overload follows the same steps: a null source returns
 * null, a missing destination is created, and then the same 11 properties are assigned directly.
 * Any exception is logged, and the partly filled destination is returned. The MapList overloads
 * pass sequences with this instance to MapperUtilities.MapList, and the static Instance gives
 * callers one shared mapper with no state of its own.
 */
using EntityCache.Business;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers
{
    using PacketParser.Mapping;

    /// <summary>
    /// Map Tbl_Barcode Business Entity and Tbl_Barcode Entity
    /// </summary>
    public class BarcodeMapper : IItemMapper<BarcodeBusiness, WebBarcode>, IItemMapper<BarcodeBusiness, BarcodeBusiness>, IItemMapper<WebBarcode, BarcodeBusiness>
    {
        /// <summary>
        /// Fills a WebBarcode from the business object; when a destination is supplied, it is
        /// modified in place and returned, so the caller sees the change through its own reference.
        /// </summary>
        public WebBarcode Map(BarcodeBusiness source, WebBarcode destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebBarcode();

                // Straight assignments with no conversion; DepotId and DepotGuid are copied
                // separately as given, and nothing here derives one from the other.
                destination.BarCode = source.BarCode;
                destination.CreateDate = source.CreateDate;
                destination.DepotId = source.DepotId;
                destination.Description = source.Description;
                destination.ExpireDate = source.ExpireDate;
                destination.Name = source.Name;
                destination.Price = source.Price;
                destination.PriceType = source.PriceType;
                destination.Quantity = source.Quantity;
                destination.Type = source.Type;
                destination.DepotGuid = source.DepotGuid;
            }
            catch (System.Exception exception)
            {
                // Any failure while copying is logged and not rethrown, so the method still
                // returns the destination filled up to the failing property.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            return destination;
        }

        public List<WebBarcode> MapList(IEnumerable<BarcodeBusiness> source, List<WebBarcode> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business-to-business copy; with no destination it produces a separate BarcodeBusiness
        /// holding the same 11 values.
        /// </summary>
        public BarcodeBusiness Map(BarcodeBusiness source, BarcodeBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new BarcodeBusiness();

                destination.BarCode = source.BarCode;
                destination.CreateDate = source.CreateDate;
                destination.DepotId = source.DepotId;
                destination.Description = source.Description;
                destination.ExpireDate = source.ExpireDate;
                destination.Name = source.Name;
                destination.Price = source.Price;
                destination.PriceType = source.PriceType;
                destination.Quantity = source.Quantity;
                destination.Type = source.Type;
                destination.DepotGuid = source.DepotGuid;
            }
            catch (System.Exception exception)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            return destination;
        }

        public List<BarcodeBusiness> MapList(IEnumerable<BarcodeBusiness> source, List<BarcodeBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web-to-business direction, with the same property list as the other two overloads; a
        /// property added to either type must be added to all three to stay in step.
        /// </summary>
        public BarcodeBusiness Map(WebBarcode source, BarcodeBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new BarcodeBusiness();

                destination.BarCode = source.BarCode;
                destination.CreateDate = source.CreateDate;
                destination.DepotId = source.DepotId;
                destination.Description = source.Description;
                destination.ExpireDate = source.ExpireDate;
                destination.Name = source.Name;
                destination.Price = source.Price;
                destination.PriceType = source.PriceType;
                destination.Quantity = source.Quantity;
                destination.Type = source.Type;
                destination.DepotGuid = source.DepotGuid;
            }
            catch (System.Exception exception)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
            return destination;
        }

        /// <summary>
        /// Hands a sequence of WebBarcode to MapperUtilities.MapList with this mapper; the optional
        /// destination list is passed through as given.
        /// </summary>
        public List<BarcodeBusiness> MapList(IEnumerable<WebBarcode> source, List<BarcodeBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Singleton Pattern
        /// </summary>
        public static BarcodeMapper Instance { get; private set; } = new BarcodeMapper();
    }
}
