/*
 * Maps the five fields Guid, Modified, Description, Name and Status between ServiceGroupBusiness
 * and WebServiceGroup in both directions, and from one ServiceGroupBusiness onto another. Every
 * Map overload follows the same steps: return null for a null source, reuse the destination
 * argument or create a new object, assign the fields, and log any exception instead of throwing
 * it. Each MapList overload passes its sequence, this mapper and the optional destination list to
 * MapperUtilities.MapList.
 */
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// Holds no fields. Its three interface implementations differ only in their source and
    /// destination types, and they assign the same fields.
    /// </summary>
    public class ServiceGroupMapper : IItemMapper<ServiceGroupBusiness, WebServiceGroup>, IItemMapper<ServiceGroupBusiness, ServiceGroupBusiness>,
        IItemMapper<WebServiceGroup, ServiceGroupBusiness>
    {
        public ServiceGroupMapper()
        {
        }

        /// <summary>
        /// A shared instance built once at type initialization. Only this class can reassign it,
        /// while the public constructor still allows other instances.
        /// </summary>
        public static ServiceGroupMapper Instance { get; private set; } = new ServiceGroupMapper();

        /// <summary>
        /// If destination is non-null, its five fields are overwritten and that same object is
        /// returned. Any other members it has are not touched by this method.
        /// </summary>
        public WebServiceGroup Map(ServiceGroupBusiness source, WebServiceGroup destination = null)
        {
            try
            {
                // A null source gives a null result even when a destination was passed in. The
                // passed destination keeps its old values.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A new WebServiceGroup is created only when no destination was supplied.
                destination = destination ?? new WebServiceGroup();

                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.Description = source.Description;

                destination.Name = source.Name;

                destination.Status = source.Status;
            }
            catch (Exception exception)
            {
                // Failures are logged and swallowed. The method then returns whatever destination
                // holds at that point, which may be partly assigned.
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        /// <summary>
        /// Forwards to MapperUtilities.MapList with this mapper and the optional destination list,
        /// and returns its result as is.
        /// </summary>
        public List<WebServiceGroup> MapList(IEnumerable<ServiceGroupBusiness> source,
            List<WebServiceGroup> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Same-type overload. It fills a new ServiceGroupBusiness, or refreshes an existing one,
        /// from another instance using the same five fields.
        /// </summary>
        public ServiceGroupBusiness Map(ServiceGroupBusiness source, ServiceGroupBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ServiceGroupBusiness();

                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.Description = source.Description;

                destination.Name = source.Name;

                destination.Status = source.Status;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        public List<ServiceGroupBusiness> MapList(IEnumerable<ServiceGroupBusiness> source,
            List<ServiceGroupBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web-to-business direction. It follows the same null, create and log rules as the other
        /// two Map overloads.
        /// </summary>
        public ServiceGroupBusiness Map(WebServiceGroup source, ServiceGroupBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ServiceGroupBusiness();

                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.Description = source.Description;

                destination.Name = source.Name;

                destination.Status = source.Status;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        /// <summary>
        /// List form of the web-to-business direction. It passes a sequence of WebServiceGroup to
        /// MapperUtilities.MapList.
        /// </summary>
        public List<ServiceGroupBusiness> MapList(IEnumerable<WebServiceGroup> source,
            List<ServiceGroupBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
