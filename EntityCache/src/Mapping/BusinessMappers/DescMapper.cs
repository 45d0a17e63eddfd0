/*
 * Converts DescBusiness records to and from WebDesc and copies one DescBusiness into another,
 * assigning the same fourteen properties in the same order in all three directions. Each Map
 * returns null for a null source; otherwise it fills the supplied destination or a fresh one. Any
 * exception is logged through WebErrorLog.ErrorLogInstance and swallowed. The MapList overloads
 * pass sequences to MapperUtilities.MapList with this mapper, and the class holds no fields, so
 * the static Instance carries no state between calls.
 */
using EntityCache.Business;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    public class DescMapper : IItemMapper<DescBusiness, WebDesc>, IItemMapper<DescBusiness, DescBusiness>, IItemMapper<WebDesc, DescBusiness>
    {
        /// <summary>
        /// A single shared instance, set when the type is initialised and not replaceable from
        /// outside because of the private setter.
        /// </summary>
        public static DescMapper Instance { get; private set; } = new DescMapper();

        /// <summary>
        /// Business-to-web copy. Calling Map with only a DescBusiness argument matches this
        /// overload and the business-to-business one equally and will not compile, so pass a typed
        /// destination.
        /// </summary>
        public WebDesc Map(DescBusiness source, WebDesc destination = null)
        {
            try
            {
                // A null source returns null and leaves any supplied destination unchanged.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // A supplied destination is filled in place, so its properties outside the
                // fourteen below keep their old values.
                destination = destination ?? new WebDesc();
                destination.ServerStatus = source.ServerStatus;
                destination.Guid = source.Guid;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                destination.Section = source.Section;
                destination.Description = source.Description;
                destination.SourceType = source.SourceType;
                destination.Source = source.Source;
                destination.DestinationType = source.DestinationType;
                destination.Destination = source.Destination;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            // If an assignment throws, the exception is logged and this still returns the
            // destination. For example, if DeliveryDate fails, ServerStatus and Guid are set but
            // nothing after them.
            return destination;
        }

        /// <summary>
        /// Hands a DescBusiness sequence to MapperUtilities.MapList with this instance as the
        /// mapper for the DescBusiness to WebDesc pair.
        /// </summary>
        public List<WebDesc> MapList(IEnumerable<DescBusiness> source, List<WebDesc> destination = null) => 
            MapperUtilities.MapList<DescBusiness, WebDesc>(source, this, destination);

        /// <summary>
        /// Business-to-business copy over the same fourteen properties. With no destination it
        /// yields a new DescBusiness holding the source's values.
        /// </summary>
        public DescBusiness Map(DescBusiness source, DescBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new DescBusiness();
                destination.ServerStatus = source.ServerStatus;
                destination.Guid = source.Guid;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                destination.Section = source.Section;
                destination.Description = source.Description;
                destination.SourceType = source.SourceType;
                destination.Source = source.Source;
                destination.DestinationType = source.DestinationType;
                destination.Destination = source.Destination;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        public List<DescBusiness> MapList(IEnumerable<DescBusiness> source, List<DescBusiness> destination = null) => 
            MapperUtilities.MapList<DescBusiness, DescBusiness>(source, this, destination);

        /// <summary>
        /// Web-to-business copy, the reverse of the first overload over the same properties.
        /// </summary>
        public DescBusiness Map(WebDesc source, DescBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new DescBusiness();

                destination.ServerStatus = source.ServerStatus;
                destination.Guid = source.Guid;
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage = source.DeliveryShortMessage;
                destination.HostRefrenced = source.HostRefrenced;
                destination.Section = source.Section;
                destination.Description = source.Description;
                destination.SourceType = source.SourceType;
                destination.Source = source.Source;
                destination.DestinationType = source.DestinationType;
                destination.Destination = source.Destination;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // handle exception
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        public List<DescBusiness> MapList(IEnumerable<WebDesc> source, List<DescBusiness> destination = null) =>
            MapperUtilities.MapList<WebDesc, DescBusiness>(source, this, destination);
    }
}
