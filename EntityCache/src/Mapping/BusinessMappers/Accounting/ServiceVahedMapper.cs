/*
 * Maps Guid, Modified, Description, Name and Status between ServiceVahedBusiness and
 * WebServiceVahed in both directions, and from one ServiceVahedBusiness onto another. A null
 * source gives null. Otherwise the supplied destination, or a new object, receives the five fields
 * and is returned. Any exception is logged and the current destination is returned anyway. The
 * MapList overloads forward to MapperUtilities.MapList with this mapper.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// No fields. The three interface implementations share one body pattern and differ only in the
    /// types they convert.
    /// </summary>
    public class ServiceVahedMapper : IItemMapper<ServiceVahedBusiness, WebServiceVahed>, IItemMapper<ServiceVahedBusiness,ServiceVahedBusiness>,
        IItemMapper<WebServiceVahed, ServiceVahedBusiness>
    {
        public ServiceVahedMapper()
        {
        }

        /// <summary>
        /// A single shared instance made when the type is initialized. Its setter is private, and
        /// the public constructor still permits other instances.
        /// </summary>
        public static ServiceVahedMapper Instance { get; private set; } = new ServiceVahedMapper();

        /// <summary>
        /// Overwrites a supplied WebServiceVahed in place and returns it. Members other than the
        /// five mapped ones are left as they were.
        /// </summary>
        public WebServiceVahed Map(ServiceVahedBusiness source, WebServiceVahed destination = null)
        {
            try
            {
                // A null source yields null, and any destination passed in is neither cleared nor
                // modified.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Creates a new WebServiceVahed only when no destination was given.
                destination = destination ?? new WebServiceVahed();

                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.Description = source.Description;

                destination.Name = source.Name;

                destination.Status = source.Status;
            }
            catch (Exception exception)
            {
                // Errors are logged and not rethrown, so callers see a returned object that may be
                // only partly assigned.
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        /// <summary>
        /// Delegates to MapperUtilities.MapList, passing this mapper and the optional destination
        /// list, and returns that result.
        /// </summary>
        public List<WebServiceVahed> MapList(IEnumerable<ServiceVahedBusiness> source,
            List<WebServiceVahed> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Same-type overload. It copies the five field values from one ServiceVahedBusiness onto a
        /// new or existing one.
        /// </summary>
        public ServiceVahedBusiness Map(ServiceVahedBusiness source, ServiceVahedBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ServiceVahedBusiness();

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

        public List<ServiceVahedBusiness> MapList(IEnumerable<ServiceVahedBusiness> source, List<ServiceVahedBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web-to-business direction. It has the same null, create and log behaviour as the other
        /// Map overloads.
        /// </summary>
        public ServiceVahedBusiness Map(WebServiceVahed source, ServiceVahedBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ServiceVahedBusiness();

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
        /// List form of the web-to-business direction, routed through MapperUtilities.MapList.
        /// </summary>
        public List<ServiceVahedBusiness> MapList(IEnumerable<WebServiceVahed> source, List<ServiceVahedBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
