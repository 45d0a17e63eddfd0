/*
 * Converts order records between OrderAbadBusiness and WebOrderAbad, and from one
 * OrderAbadBusiness to another, copying OrderType, DetailGuid, RefrencedGuid, ShapeInfo, Guid and
 * Modified directly. The nested ListAbad details go item by item through AbadDetMapper.Instance. A
 * web destination receives a newly built list, while a business destination gets the converted
 * items through AddRangeToDetList. The MapList overloads pass sequences and this mapper to
 * MapperUtilities.MapList.
 */
using EntityCache.Business;
using EntityCache.Business.OrderDepot;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;

namespace EntityCache.Mapping.BusinessMappers.OrderDepot
{
    public class OrderAbadMapper : IItemMapper<OrderAbadBusiness, WebOrderAbad>, IItemMapper<OrderAbadBusiness, OrderAbadBusiness>, IItemMapper<WebOrderAbad, OrderAbadBusiness>
    {
        /// <summary>
        /// The mapper keeps no fields, so one shared instance is enough.
        /// </summary>
        public static OrderAbadMapper Instance { get; private set; } = new OrderAbadMapper();

        /// <summary>
        /// A null source returns null, and a caller-supplied destination is left as it was.
        /// </summary>
        public WebOrderAbad Map(OrderAbadBusiness source, WebOrderAbad destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebOrderAbad();

                destination.OrderType = source.OrderType;
                destination.DetailGuid = source.DetailGuid;
                destination.RefrencedGuid = source.RefrencedGuid;
                destination.ShapeInfo = source.ShapeInfo;

                // A fresh List<WebAbad> is passed as the detail destination, which also chooses
                // the AbadDetMapper overload that produces web objects. The overloads taking
                // IEnumerable<AbadDetBusiness> differ only in list type. The assignment replaces
                // whatever ListAbad the destination held before.
                destination.ListAbad = AbadDetMapper.Instance.MapList(source?.ListAbad, new System.Collections.Generic.List<WebAbad>());

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception Ex)
            {
                // After logging, the returned object may carry the four fields set above but not
                // Guid or Modified if the detail conversion threw.
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        public System.Collections.Generic.List<WebOrderAbad> MapList(System.Collections.Generic.IEnumerable<OrderAbadBusiness> source, System.Collections.Generic.List<WebOrderAbad> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public OrderAbadBusiness Map(OrderAbadBusiness source, OrderAbadBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new OrderAbadBusiness();

                destination.OrderType = source.OrderType;
                destination.DetailGuid = source.DetailGuid;
                destination.RefrencedGuid = source.RefrencedGuid;
                destination.ShapeInfo = source.ShapeInfo;

                // The details are added through AddRangeToDetList instead of being assigned. The
                // typed List<AbadDetBusiness> selects the business-to-business MapList overload of
                // AbadDetMapper.
                destination.AddRangeToDetList(AbadDetMapper.Instance.MapList(source?.ListAbad, new System.Collections.Generic.List<AbadDetBusiness>()));

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        public System.Collections.Generic.List<OrderAbadBusiness> MapList(System.Collections.Generic.IEnumerable<OrderAbadBusiness> source, System.Collections.Generic.List<OrderAbadBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public OrderAbadBusiness Map(WebOrderAbad source, OrderAbadBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new OrderAbadBusiness();

                // This direction adds the ListAbad items through AddRangeToDetList, so the business
                // object built from the web object carries the copied details.
                destination.OrderType = source.OrderType;
                destination.DetailGuid = source.DetailGuid;
                destination.RefrencedGuid = source.RefrencedGuid;
                destination.ShapeInfo = source.ShapeInfo;

                // The details here come from WebAbad items, so the source type selects the
                // AbadDetMapper overload that turns each one into an AbadDetBusiness before it is
                // added.
                destination.AddRangeToDetList(AbadDetMapper.Instance.MapList(source?.ListAbad, new System.Collections.Generic.List<AbadDetBusiness>()));

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
            return destination;
        }

        public System.Collections.Generic.List<OrderAbadBusiness> MapList(System.Collections.Generic.IEnumerable<WebOrderAbad> source, System.Collections.Generic.List<OrderAbadBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
