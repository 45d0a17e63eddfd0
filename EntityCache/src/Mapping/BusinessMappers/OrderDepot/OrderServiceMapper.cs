/*
 * Converts order service lines from the business form to the web form and back, and copies a
 * business line into another business line, with a list form for each. Both web directions move
 * the same 17 fields. The business-to-business copy also carries the String, Percent and ChangeIn
 * fields that only the business form has. Each Map logs and swallows exceptions and returns
 * whatever was filled. OrderMapper uses the static Instance when it maps ListKhadamat into the web
 * order.
 */
using PacketParser.Entities;
using EntityCache.Business;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.OrderDepot
{
    /// <summary>
    /// Two of the three interfaces take OrderServiceBusiness as the source, so Map or MapList on a
    /// business line must be given a typed destination. With the default null, the web and business
    /// targets are equally good matches, and the call does not compile.
    /// </summary>
    public class OrderServiceMapper : IItemMapper<OrderServiceBusiness, WebOrderService>,
        IItemMapper<OrderServiceBusiness, OrderServiceBusiness>, IItemMapper<WebOrderService, OrderServiceBusiness>
    {
        #region Class PropertyContainer
        public static OrderServiceMapper Instance { get; private set; } = new OrderServiceMapper();
        #endregion
        #region Class Constructor
        #endregion
        #region Class Method
        /// <summary>
        /// Business to web: a null source returns null and leaves any passed destination untouched.
        /// Otherwise the given or new WebOrderService receives the 17 fields both forms share.
        /// </summary>
        public WebOrderService Map(OrderServiceBusiness source, WebOrderService destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A reused destination keeps its previous values in any web field that is not
                // assigned below.
                destination = destination ?? new WebOrderService();
                destination.Modified = source.Modified;
                destination.Quantity = source.Quantity;
                destination.Price = source.Price;
                destination.Description = source.Description;
                destination.Guid = source.Guid;
                destination.ServiceMoeinGuid=source.ServiceMoeinGuid;
                destination.ServiceTafsilGuid = source.ServiceTafsilGuid;
                destination.Discount = source.Discount;
                destination.VisitorPrice1=source.VisitorPrice1;
                destination.VisitorPrice2=source.VisitorPrice2;
                destination.VisitorPrice3=source.VisitorPrice3;
                destination.VisitorPrice4 = source.VisitorPrice4;
                destination.Tax = source.Tax;
                destination.Avarez = source.Avarez;
                destination.DecimalGuid = source.DecimalGuid;
                destination.DecimalQt = source.DecimalQt;
                destination.DecimalPrice = source.DecimalPrice;
            }
            catch (Exception e)
            {
                // Only the exception is logged here, with no marker or signature text as in
                // OrderMapper. The partly filled destination is still returned.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
            }

            return destination;
        }
        /// <summary>
        /// The List&lt;WebOrderService&gt; destination type selects the business-to-web conversion
        /// for each item.
        /// </summary>
        public List<WebOrderService> MapList(IEnumerable<OrderServiceBusiness> source, List<WebOrderService> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        /// <summary>
        /// Business to business: copies the shared fields plus every String, Percent and ChangeIn
        /// field, reusing the passed destination or creating one. A null source returns null. If an
        /// assignment throws, the fields after it keep whatever the destination held before.
        /// </summary>
        public EntityCache.Business.OrderServiceBusiness Map(OrderServiceBusiness source, OrderServiceBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new OrderServiceBusiness();
                destination.Modified = source.Modified;
                destination.Quantity = source.Quantity;
                destination.Price = source.Price;
                destination.Description = source.Description;
                destination.Guid = source.Guid;
                destination.ServiceMoeinGuid = source.ServiceMoeinGuid;
                destination.ServiceTafsilGuid = source.ServiceTafsilGuid;
                destination.Discount = source.Discount;

                destination.QuantityString = source.QuantityString;
                destination.PriceString = source.PriceString;
                destination.DiscountPercent = source.DiscountPercent;
                destination.DiscountPercentString = source.DiscountPercentString;
                destination.Code = source.Code;
                destination.VisitorPrice1 = source.VisitorPrice1;
                destination.VisitorPrice2 = source.VisitorPrice2;
                destination.VisitorPrice3 = source.VisitorPrice3;
                destination.VisitorPrice4 = source.VisitorPrice4;
                destination.ChangeInAvarez = source.ChangeInAvarez;
                destination.Tax = source.Tax;
                destination.Avarez = source.Avarez;
                destination.ChangeInVisitorPrice1 = source.ChangeInVisitorPrice1;
                destination.ChangeInVisitorPrice2 = source.ChangeInVisitorPrice2;
                destination.ChangeInVisitorPrice3 = source.ChangeInVisitorPrice3;
                destination.ChangeInVisitorPrice4 = source.ChangeInVisitorPrice4;
                destination.VisitorPrice1String = source.VisitorPrice1String;
                destination.VisitorPrice2String = source.VisitorPrice2String;
                destination.VisitorPrice3String = source.VisitorPrice3String;
                destination.VisitorPrice4String = source.VisitorPrice4String;
                destination.TaxString = source.TaxString;
                destination.AvarezString = source.AvarezString;
                destination.VisitorPrice1PercentString = source.VisitorPrice1PercentString;
                destination.VisitorPrice2PercentString = source.VisitorPrice2PercentString;
                destination.VisitorPrice3PercentString = source.VisitorPrice3PercentString;
                destination.VisitorPrice4PercentString = source.VisitorPrice4PercentString;
                destination.VisitorPrice1Percent = source.VisitorPrice1Percent;
                destination.VisitorPrice2Percent = source.VisitorPrice2Percent;
                destination.DecimalQtString = source.DecimalQtString;
                destination.TaxPercentString = source.TaxPercentString;
                destination.VisitorPrice3Percent = source.VisitorPrice3Percent;
                destination.VisitorPrice4Percent = source.VisitorPrice4Percent;
                destination.DecimalGuid=source.DecimalGuid;
                destination.DecimalQt=source.DecimalQt;
                destination.DecimalPrice=source.DecimalPrice;
                destination.TaxPercent = source.TaxPercent;
                destination.AvarezPercent = source.AvarezPercent;
                destination.ChangeInTax = source.ChangeInTax;
                destination.ChangeInDiscount = source.ChangeInDiscount;
                destination.ChangeInPrice = source.ChangeInPrice;
                destination.AvarezPercentString = source.AvarezPercentString;
            }
            catch (Exception e)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
            }

            return destination;
        }
        /// <summary>
        /// The List&lt;OrderServiceBusiness&gt; destination together with an OrderServiceBusiness
        /// source selects the business-to-business copy.
        /// </summary>
        public List<EntityCache.Business.OrderServiceBusiness> MapList(IEnumerable<OrderServiceBusiness> source, List<OrderServiceBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this,destination);
        }
        /// <summary>
        /// Web to business: only the 17 shared fields are set. On a reused destination, the String,
        /// Percent and ChangeIn fields keep their earlier values. On a new one they hold whatever a
        /// new OrderServiceBusiness starts with.
        /// </summary>
        public EntityCache.Business.OrderServiceBusiness Map(WebOrderService source, OrderServiceBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new OrderServiceBusiness();
                destination.Modified = source.Modified;
                destination.Quantity = source.Quantity;
                destination.Price = source.Price;
                destination.Description = source.Description;
                destination.Guid = source.Guid;
                destination.ServiceMoeinGuid=source.ServiceMoeinGuid;
                destination.ServiceTafsilGuid = source.ServiceTafsilGuid;
                destination.Discount = source.Discount;
                destination.VisitorPrice1=source.VisitorPrice1;
                destination.VisitorPrice2=source.VisitorPrice2;
                destination.VisitorPrice3=source.VisitorPrice3;
                destination.VisitorPrice4 = source.VisitorPrice4;
                destination.Tax = source.Tax;
                destination.Avarez = source.Avarez;
                destination.DecimalGuid = source.DecimalGuid;
                destination.DecimalQt = source.DecimalQt;
                destination.DecimalPrice = source.DecimalPrice;
            }
            catch (Exception e)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(e);
            }

            return destination;
        }
        /// <summary>
        /// The WebOrderService source type selects the web-to-business conversion. This overload is
        /// the only one taking web lines, so the destination list may be left null here without
        /// ambiguity.
        /// </summary>
        public List<EntityCache.Business.OrderServiceBusiness> MapList(IEnumerable<WebOrderService> source, List<OrderServiceBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion
    }
}
