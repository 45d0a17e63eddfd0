/*
 * Copies product type records between ProductTypeBusiness and WebProductType in three directions,
 * with a Map overload for each. Every overload assigns the same ten values: Guid, Modified, the
 * PRDGuid and DPTGuid links, the stock figures RemQT, AvgPrice and RemTotalPrice, and Title,
 * Description and Status. MapList wraps each direction for sequences by handing this mapper to
 * MapperUtilities.MapList. The shared Instance is enough for all callers because the mapper holds
 * no state.
 */
using System;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class ProductTypeMapper: IItemMapper<ProductTypeBusiness, WebProductType>, IItemMapper<ProductTypeBusiness, ProductTypeBusiness>, IItemMapper<WebProductType, ProductTypeBusiness>
    {
        /// <summary>
        /// Shared mapper created by the static initializer; the private setter stops outside code
        /// from replacing it.
        /// </summary>
        public static ProductTypeMapper Instance { get; private set; } = new ProductTypeMapper();
        /// <summary>
        /// نگاشت از موجودیت کسب و کار به موجویت نت نگاشت به قدمت
        /// </summary>
        public WebProductType Map(ProductTypeBusiness source, WebProductType destination = null)
        {
            // If an assignment throws, the exception is passed to
            // WebErrorLog.ErrorLogInstance.StartLog and swallowed, and whatever destination holds
            // at that point is returned.
            try
            {
            // A null source produces null; a destination passed with it is neither changed nor
            // returned.
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Passing an existing WebProductType refreshes that object in place; with none, a
                // fresh one is created.
                destination = destination ?? new WebProductType();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.PRDGuid = source.PRDGuid;
                destination.DPTGuid = source.DPTGuid;
                // RemQT, AvgPrice and RemTotalPrice are copied separately. RemTotalPrice is not
                // recomputed from the other two, so any mismatch in the source carries over.
                destination.RemQT = source.RemQT;
                destination.AvgPrice = source.AvgPrice;
                destination.RemTotalPrice = source.RemTotalPrice;
                destination.Title = source.Title;
                destination.Description = source.Description;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Copies one business object onto another, or into a new one when destination is null.
        /// With only a ProductTypeBusiness argument, the call is ambiguous with the overload above,
        /// so callers name the destination type.
        /// </summary>
        public ProductTypeBusiness Map(ProductTypeBusiness source, ProductTypeBusiness destination = null)
        {
            try
            {
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ProductTypeBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.PRDGuid = source.PRDGuid;
                destination.DPTGuid = source.DPTGuid;
                destination.RemQT = source.RemQT;
                destination.AvgPrice = source.AvgPrice;
                destination.RemTotalPrice = source.RemTotalPrice;
                destination.Title = source.Title;
                destination.Description = source.Description;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Web-to-business direction, assigning the same ten properties, so the stock figures come
        /// back as they were sent.
        /// </summary>
        public ProductTypeBusiness Map(WebProductType source, ProductTypeBusiness destination = null)
        {
            try
            {
            if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ProductTypeBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                                destination.PRDGuid = source.PRDGuid;
                destination.DPTGuid = source.DPTGuid;
                destination.RemQT = source.RemQT;
                destination.AvgPrice = source.AvgPrice;
                destination.RemTotalPrice = source.RemTotalPrice;
                destination.Title = source.Title;
                destination.Description = source.Description;
                destination.Status = source.Status;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }
        
        /// <summary>
        /// The element types of source and destination steer MapperUtilities.MapList to this
        /// mapper's business-to-web Map.
        /// </summary>
        public List<WebProductType> MapList(IEnumerable<ProductTypeBusiness> source, List<WebProductType> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload and the one above both take IEnumerable&lt;ProductTypeBusiness&gt;, so a
        /// destination argument, a list or a typed null, is needed to pick one.
        /// </summary>
        public List<ProductTypeBusiness> MapList(IEnumerable<ProductTypeBusiness> source, List<ProductTypeBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<ProductTypeBusiness> MapList(IEnumerable<WebProductType> source, List<ProductTypeBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
