/*
 * Copies order-line data between the business model OrderDetailBusiness and the web transfer type
 * WebOrderDetail, in both directions, and also copies one business object into another. Each Map
 * overload returns null for a null source, fills a destination the caller passes in or creates a
 * new one, then assigns the properties one by one. Each MapList passes the matching per-item
 * overload to MapperUtilities.MapList. Every Map catches any exception and reports it to
 * WebErrorLog instead of throwing, so the caller gets back the destination as far as it was
 * filled.
 */
using PacketParser.Entities;
using PacketParser.Entities.Accounting;
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using EntityCache.Business.OrderDepot;
using EntityCache.Mapping.BusinessMappers.Accounting;


namespace EntityCache.Mapping.BusinessMappers.OrderDepot
{
    /// <summary>
    /// One class serves all three directions through overloads, and C# picks the overload from the
    /// compile-time types of source and destination. Because it is generic, this overload is also
    /// what MapperUtilities.MapList receives when handed this.
    /// </summary>
    public class OrderDetMapper :
        IItemMapper<OrderDetailBusiness, WebOrderDetail>,
        IItemMapper<OrderDetailBusiness, OrderDetailBusiness>,
        IItemMapper<WebOrderDetail, OrderDetailBusiness>
    {
        /// <summary>
        /// The class has no instance fields, so this one shared instance carries no state from one
        /// call to the next. The private setter means only this class can replace it.
        /// </summary>
        public static OrderDetMapper Instance { get; private set; } = new OrderDetMapper();

        /// <summary>
        /// Business to web. Only the properties listed below cross over: the ChangeIn flags, the
        /// percent values, the formatted string properties, Code, SerialStr and AbadStr are not
        /// copied. A WebOrderDetail built here therefore holds defaults for any of those it
        /// declares, and mapping it back does not restore them.
        /// </summary>
        public WebOrderDetail Map(OrderDetailBusiness source, WebOrderDetail destination = null)
        {
            try
            {
                // A null source gives a null result even when a destination was passed. The
                // caller's object is then left unchanged, but the returned reference is null.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Passing an existing destination updates it in place. Any property not assigned
                // below keeps whatever value it held before.
                destination = destination ?? new WebOrderDetail();

                destination.ProductGuid = source.ProductGuid;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Quantity = source.Quantity;
                destination.Price2 = source.Price2;
                destination.Price = source.Price;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.Discount = source.Discount;
                destination.VGuid = source.VGuid;
                destination.V2Qt = source.V2Qt;
                destination.TypeGuid = source.TypeGuid;
                destination.Serial = source.Serial;
                destination.VisitorPrice1 = source.VisitorPrice1;
                destination.VisitorPrice2 = source.VisitorPrice2;
                destination.VisitorPrice3 = source.VisitorPrice3;
                destination.VisitorPrice4 = source.VisitorPrice4;
                destination.TotalHazinePrice = source.TotalHazinePrice;
                destination.Tax = source.Tax;
                destination.Avarez = source.Avarez;
                destination.V2Price = source.V2Price;
                destination.Hazine1Price = source.Hazine1Price;
                destination.Hazine2Price = source.Hazine2Price;
                destination.Hazine3Price = source.Hazine3Price;
                destination.Hazine4Price = source.Hazine4Price;
                destination.Hazine5Price = source.Hazine5Price;
                destination.DecimalGuid = source.DecimalGuid;
                destination.DecimalQt = source.DecimalQt;
                destination.DecimalPrice = source.DecimalPrice;
                destination.PriceType = source.PriceType;
                destination.OrderDetState = source.OrderDetState;
            }
            catch (Exception ex)
            {
                // The error is only logged, and execution falls through to the return. If a
                // property accessor throws partway through, the caller receives a destination with
                // only the earlier properties copied and gets no other signal.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the business-to-web mapping. MapperUtilities.MapList drives the loop, calls
        /// the per-item Map above for each element, and decides how the list and the destination
        /// argument are handled.
        /// </summary>
        public List<WebOrderDetail> MapList(IEnumerable<OrderDetailBusiness> source, List<WebOrderDetail> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business to business copy. Unlike the web overloads, it carries the ChangeIn flags, the
        /// percent values, every string property, Code and the nested serial and AbadStr data. That
        /// makes it suitable for taking a full working copy of an order line.
        /// </summary>
        public OrderDetailBusiness Map(OrderDetailBusiness source, OrderDetailBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // With a fresh OrderDetailBusiness, every property the source has is overwritten
                // below, so the result matches the source field for field apart from what the
                // nested mappers produce.
                destination = destination ?? new OrderDetailBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                // The ChangeIn flags are copied as they are here. The web-to-business overload
                // instead resets them to false.
                destination.ChangeInPrice = source.ChangeInPrice;
                destination.ChangeInAvarez = source.ChangeInAvarez;
                destination.ChangeInDiscount = source.ChangeInDiscount;
                destination.ChangeInTax = source.ChangeInTax;
                destination.ChangeInVisitorPrice1 = source.ChangeInVisitorPrice1;
                destination.ChangeInVisitorPrice2 = source.ChangeInVisitorPrice2;
                destination.ChangeInVisitorPrice3 = source.ChangeInVisitorPrice3;
                destination.ChangeInVisitorPrice4 = source.ChangeInVisitorPrice4;
                destination.ProductGuid = source.ProductGuid;
                destination.Quantity = source.Quantity;
                destination.Price2 = source.Price2;
                destination.Price = source.Price;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.Discount = source.Discount;
                destination.VGuid = source.VGuid;
                destination.V2Qt = source.V2Qt;
                destination.TypeGuid = source.TypeGuid;
                destination.Serial = source.Serial;
                destination.VisitorPrice1 = source.VisitorPrice1;
                destination.VisitorPrice2 = source.VisitorPrice2;
                destination.VisitorPrice3 = source.VisitorPrice3;
                destination.VisitorPrice4 = source.VisitorPrice4;
                destination.TotalHazinePrice = source.TotalHazinePrice;
                destination.Tax = source.Tax;
                destination.Avarez = source.Avarez;
                destination.V2Price = source.V2Price;
                destination.Hazine1Price = source.Hazine1Price;
                destination.Hazine2Price = source.Hazine2Price;
                destination.Hazine3Price = source.Hazine3Price;
                destination.Hazine4Price = source.Hazine4Price;
                destination.Hazine5Price = source.Hazine5Price;
                destination.DecimalGuid = source.DecimalGuid;
                destination.DecimalQt = source.DecimalQt;
                destination.DecimalQtString = source.DecimalQtString;
                destination.DecimalPrice = source.DecimalPrice;
                destination.PriceType = source.PriceType;
                destination.DiscountPercent = source.DiscountPercent;
                destination.VisitorPrice1Percent = source.VisitorPrice1Percent;
                destination.VisitorPrice2Percent = source.VisitorPrice2Percent;
                destination.VisitorPrice3Percent = source.VisitorPrice3Percent;
                destination.VisitorPrice4Percent = source.VisitorPrice4Percent;
                destination.VisitorPrice1PercentString = source.VisitorPrice1PercentString;
                destination.VisitorPrice2PercentString = source.VisitorPrice2PercentString;
                destination.VisitorPrice3PercentString = source.VisitorPrice3PercentString;
                destination.VisitorPrice4PercentString = source.VisitorPrice4PercentString;
                destination.QuantityString = source.QuantityString;
                destination.V2QtString = source.V2QtString;
                destination.PriceString = source.PriceString;
                destination.Price2String = source.Price2String;
                destination.DiscountPercentString = source.DiscountPercentString;
                destination.TaxPercentString = source.TaxPercentString;
                destination.DiscountString = source.DiscountString;
                destination.VisitorPrice1String = source.VisitorPrice1String;
                destination.VisitorPrice2String = source.VisitorPrice2String;
                destination.VisitorPrice3String = source.VisitorPrice3String;
                destination.VisitorPrice4String = source.VisitorPrice4String;
                destination.OrderDetState = source.OrderDetState;
                destination.TaxPercent = source.TaxPercent;
                destination.AvarezPercent = source.AvarezPercent;
                destination.AvarezPercentString = source.AvarezPercentString;
                destination.TaxString = source.TaxString;
                destination.AvarezString = source.AvarezString;
                destination.Code = source.Code;
                // Several properties assigned earlier are assigned again from this point on. Both
                // writes take the same source value, so the final value is unchanged by the
                // repetition.
                destination.Quantity = source.Quantity;
                destination.V2Qt = source.V2Qt;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.VisitorPrice1Percent = source.VisitorPrice1Percent;
                destination.VisitorPrice2Percent = source.VisitorPrice2Percent;
                destination.VisitorPrice3Percent = source.VisitorPrice3Percent;
                destination.VisitorPrice4Percent = source.VisitorPrice4Percent;
                destination.VisitorPrice1 = source.VisitorPrice1;
                destination.VisitorPrice2 = source.VisitorPrice2;
                destination.VisitorPrice3 = source.VisitorPrice3;
                destination.VisitorPrice4 = source.VisitorPrice4;
                destination.ChangeInDiscount = source.ChangeInDiscount;
                destination.ChangeInPrice = source.ChangeInPrice;
                destination.ChangeInVisitorPrice1 = source.ChangeInVisitorPrice1;
                destination.ChangeInVisitorPrice2 = source.ChangeInVisitorPrice2;
                destination.ChangeInVisitorPrice3 = source.ChangeInVisitorPrice3;
                destination.ChangeInVisitorPrice4 = source.ChangeInVisitorPrice4;

                // A new empty list and a new OrderAbadBusiness are handed to the nested mappers.
                // The destination's previous SerialStr and AbadStr are therefore replaced with
                // whatever those mappers return, not updated in place. These two assignments come
                // last, so if either throws, all the scalar properties have already been copied.
                destination.SerialStr = PrdSerialMapper.Instance.MapList(source.SerialStr,new List<PrdSerialBusiness>());
                // The return value of OrderAbadMapper.Instance.Map is stored directly. Its result
                // for a null AbadStr follows that mapper's own rules, not this method's.
                destination.AbadStr = OrderAbadMapper.Instance.Map(source.AbadStr, new OrderAbadBusiness());
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the business-to-business copy. It goes through the same
        /// MapperUtilities.MapList helper, which selects the business-to-business Map overload
        /// because of the item types.
        /// </summary>
        public List<OrderDetailBusiness> MapList(IEnumerable<OrderDetailBusiness> source, List<OrderDetailBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web to business. It copies the shared price, quantity, tax and cost fields, plus the
        /// percent values the web type carries. It does not set the formatted strings, Code,
        /// TaxPercent, AvarezPercent, SerialStr or AbadStr, so on a reused destination those keep
        /// their old values, and on a new one they stay at their defaults.
        /// </summary>
        public OrderDetailBusiness Map(WebOrderDetail source, OrderDetailBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Reusing a destination lets an existing business object take fresh web values
                // while keeping properties this overload does not touch, such as its string forms
                // and nested serial data.
                destination = destination ?? new OrderDetailBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.ProductGuid = source.ProductGuid;
                destination.Quantity = source.Quantity;
                destination.Price2 = source.Price2;
                destination.Price = source.Price;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.Discount = source.Discount;
                destination.VGuid = source.VGuid;
                destination.V2Qt = source.V2Qt;
                destination.TypeGuid = source.TypeGuid;
                destination.Serial = source.Serial;
                destination.VisitorPrice1 = source.VisitorPrice1;
                destination.VisitorPrice2 = source.VisitorPrice2;
                destination.VisitorPrice3 = source.VisitorPrice3;
                destination.VisitorPrice4 = source.VisitorPrice4;
                destination.TotalHazinePrice = source.TotalHazinePrice;
                destination.Tax = source.Tax;
                destination.Avarez = source.Avarez;
                destination.V2Price = source.V2Price;
                destination.Hazine1Price = source.Hazine1Price;
                destination.Hazine2Price = source.Hazine2Price;
                destination.Hazine3Price = source.Hazine3Price;
                destination.Hazine4Price = source.Hazine4Price;
                destination.Hazine5Price = source.Hazine5Price;
                destination.DecimalGuid = source.DecimalGuid;
                destination.DecimalQt = source.DecimalQt;
                destination.DecimalPrice = source.DecimalPrice;
                destination.PriceType = source.PriceType;
                destination.DiscountPercent = source.DiscountPercent;
                destination.VisitorPrice1Percent = source.VisitorPrice1Percent;
                destination.VisitorPrice2Percent = source.VisitorPrice2Percent;
                destination.VisitorPrice3Percent = source.VisitorPrice3Percent;
                destination.VisitorPrice4Percent = source.VisitorPrice4Percent;
                destination.OrderDetState = source.OrderDetState;
                // This second block of assignments repeats values already set above from the same
                // source. The end result is the same as a single assignment.
                destination.Quantity = source.Quantity;
                destination.V2Qt = source.V2Qt;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.VisitorPrice1Percent = source.VisitorPrice1Percent;
                destination.VisitorPrice2Percent = source.VisitorPrice2Percent;
                destination.VisitorPrice3Percent = source.VisitorPrice3Percent;
                destination.VisitorPrice4Percent = source.VisitorPrice4Percent;
                destination.VisitorPrice1 = source.VisitorPrice1;
                destination.VisitorPrice2 = source.VisitorPrice2;
                destination.VisitorPrice3 = source.VisitorPrice3;
                destination.VisitorPrice4 = source.VisitorPrice4;
                // The ChangeIn flags are forced to false rather than read from the source. Every
                // object produced here therefore starts with no flag set, and a reused destination
                // loses any flags it had before this call.
                destination.ChangeInDiscount = false;
                destination.ChangeInPrice = false;
                destination.ChangeInTax = false;
                destination.ChangeInAvarez = false;
                destination.ChangeInVisitorPrice1 = false;
                destination.ChangeInVisitorPrice2 = false;
                destination.ChangeInVisitorPrice3 = false;
                destination.ChangeInVisitorPrice4 = false;

            }
            catch (Exception ex)
            {
                // As in the other overloads, the exception is swallowed after logging. The caller
                // cannot tell a complete mapping from one that stopped partway.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the web-to-business mapping. Each element goes through the Map overload
        /// above, so every resulting item also has its ChangeIn flags cleared.
        /// </summary>
        public List<OrderDetailBusiness> MapList(IEnumerable<WebOrderDetail> source, List<OrderDetailBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
