/*
 * Maps the twenty fields of a service between ServiceBusiness and WebServices in both directions,
 * and from one ServiceBusiness onto another. The fields are Guid, Modified, Name, HType,
 * GroupGuid, VahedGuid, Price1 through Price8, TafsilLevel, TafsilLevelGuid, Code, Description,
 * Status and IsMaliat. Each Map overload returns null for a null source, writes into a supplied
 * destination or a new one, and logs exceptions instead of rethrowing them. The MapList overloads
 * send their sequences through MapperUtilities.MapList together with this mapper.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// A stateless mapper whose three Map overloads assign the same twenty fields in the same
    /// order. The web type on this side is WebServices.
    /// </summary>
    public class ServiceMapper : IItemMapper<ServiceBusiness, WebServices>, IItemMapper<ServiceBusiness, ServiceBusiness>,
        IItemMapper<WebServices, ServiceBusiness>
    {
        public ServiceMapper()
        {
        }

        /// <summary>
        /// A shared instance created once at type initialization. It cannot be reassigned from
        /// outside, but the public constructor still allows more instances.
        /// </summary>
        public static ServiceMapper Instance { get; private set; } = new ServiceMapper();

        /// <summary>
        /// Business-to-web direction. A supplied WebServices is overwritten field by field and
        /// returned as the same object; a null destination gets a new one.
        /// </summary>
        public WebServices Map(ServiceBusiness source, WebServices destination = null)
        {
            try
            {
                // A null source returns null without touching any supplied destination. Callers
                // that passed an object must check the return value, not their argument.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebServices();

                // Assignments run in order. If one throws, the ones before it have already taken
                // effect and the ones after it are skipped.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.HType = source.HType;
                // GroupGuid and VahedGuid are assigned as plain values, and no lookup of the
                // records they identify happens here.
                destination.GroupGuid = source.GroupGuid;
                destination.VahedGuid = source.VahedGuid;
                // All eight price slots are mapped one to one: Price1 goes to Price1 and so on up
                // to Price8, with no arithmetic or rounding in this method.
                destination.Price1 = source.Price1;
                destination.Price2 = source.Price2;
                destination.Price3 = source.Price3;
                destination.Price4 = source.Price4;
                destination.Price5 = source.Price5;
                destination.Price6 = source.Price6;
                destination.Price7 = source.Price7;
                destination.Price8 = source.Price8;
                destination.TafsilLevel = source.TafsilLevel;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
                destination.Code = source.Code;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.IsMaliat = source.IsMaliat;
            }
            catch (Exception exception)
            {
                // The exception is logged and suppressed. The possibly half-filled destination is
                // still returned below.
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        /// <summary>
        /// Hands the ServiceBusiness sequence, this mapper and the optional list to
        /// MapperUtilities.MapList, and returns its result unchanged.
        /// </summary>
        public List<WebServices> MapList(IEnumerable<ServiceBusiness> source, List<WebServices> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Same-type overload. It moves the twenty fields from one ServiceBusiness onto another,
        /// either a new object when destination is null or an existing one.
        /// </summary>
        public ServiceBusiness Map(ServiceBusiness source, ServiceBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ServiceBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.HType = source.HType;
                destination.GroupGuid = source.GroupGuid;
                destination.VahedGuid = source.VahedGuid;
                destination.Price1 = source.Price1;
                destination.Price2 = source.Price2;
                destination.Price3 = source.Price3;
                destination.Price4 = source.Price4;
                destination.Price5 = source.Price5;
                destination.Price6 = source.Price6;
                destination.Price7 = source.Price7;
                destination.Price8 = source.Price8;
                destination.TafsilLevel = source.TafsilLevel;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
                destination.Code = source.Code;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.IsMaliat = source.IsMaliat;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        public List<ServiceBusiness> MapList(IEnumerable<ServiceBusiness> source,
            List<ServiceBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web-to-business direction. The field list matches the other overloads, so a field added
        /// to ServiceBusiness and WebServices must be added to all three to keep the directions
        /// consistent.
        /// </summary>
        public ServiceBusiness Map(WebServices source, ServiceBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ServiceBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.HType = source.HType;
                destination.GroupGuid = source.GroupGuid;
                destination.VahedGuid = source.VahedGuid;
                destination.Price1 = source.Price1;
                destination.Price2 = source.Price2;
                destination.Price3 = source.Price3;
                destination.Price4 = source.Price4;
                destination.Price5 = source.Price5;
                destination.Price6 = source.Price6;
                destination.Price7 = source.Price7;
                destination.Price8 = source.Price8;
                destination.TafsilLevel = source.TafsilLevel;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
                destination.Code = source.Code;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.IsMaliat = source.IsMaliat;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        /// <summary>
        /// List form of the web-to-business direction. It works through MapperUtilities.MapList
        /// with this mapper.
        /// </summary>
        public List<ServiceBusiness> MapList(IEnumerable<WebServices> source, List<ServiceBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
