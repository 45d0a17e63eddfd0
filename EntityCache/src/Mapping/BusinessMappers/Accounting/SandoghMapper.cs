/*
 * Copies the eight shared fields (Code, Guid, Modified, Name, Description, Manfi, Status,
 * TafsilLevelGuid) from SandoghBusiness to WebSandogh, from WebSandogh to SandoghBusiness, and
 * from one SandoghBusiness onto another. Each Map overload either overwrites a destination the
 * caller passes in or creates a new one, and returns null for a null source. It logs any exception
 * instead of rethrowing it. Each MapList overload hands its sequence, this mapper and an optional
 * destination list to MapperUtilities.MapList and returns what that call returns.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// One class implements all three mapping directions. It has no fields, so every result depends
    /// only on the arguments passed to the call.
    /// </summary>
    public class SandoghMapper : IItemMapper<SandoghBusiness, WebSandogh>, IItemMapper<SandoghBusiness, SandoghBusiness>,
        IItemMapper<WebSandogh, SandoghBusiness>
    {
        public SandoghMapper()
        {
        }

        /// <summary>
        /// A shared instance created once when the type is initialized. The private setter stops
        /// other classes from replacing it, but the public constructor still lets callers create
        /// separate instances.
        /// </summary>
        public static SandoghMapper Instance { get; private set; } = new SandoghMapper();

        /// <summary>
        /// Business-to-web direction. A supplied destination is changed in place and returned: an
        /// existing WebSandogh with Name "A" mapped from a source with Name "B" comes back as that
        /// same object with Name "B".
        /// </summary>
        public WebSandogh Map(SandoghBusiness source, WebSandogh destination = null)
        {
            try
            {
                // A null source returns null even when a destination was supplied, and that
                // destination is left untouched, so callers must use the return value.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebSandogh();

                destination.Code = source.Code;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Description = source.Description;
                destination.Manfi = source.Manfi;
                destination.Status = source.Status;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
            }
            catch (Exception exception)
            {
                // The exception is logged and not rethrown. Assignments made before the failure
                // remain, so the caller can get a partly filled destination instead of an error.
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        public List<WebSandogh> MapList(IEnumerable<SandoghBusiness> source, List<WebSandogh> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Same-type overload. It puts the same eight fields onto a new SandoghBusiness when
        /// destination is null, or onto an existing one.
        /// </summary>
        public SandoghBusiness Map(SandoghBusiness source, SandoghBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new SandoghBusiness();

                destination.Code = source.Code;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Description = source.Description;
                destination.Manfi = source.Manfi;
                destination.Status = source.Status;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        public List<SandoghBusiness> MapList(IEnumerable<SandoghBusiness> source,
            List<SandoghBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web-to-business direction. It uses the same eight fields as the other two overloads, so
        /// a field added to one direction also has to be added to the others to stay in step.
        /// </summary>
        public SandoghBusiness Map(WebSandogh source, SandoghBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new SandoghBusiness();

                destination.Code = source.Code;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Description = source.Description;
                destination.Manfi = source.Manfi;
                destination.Status = source.Status;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }

            return destination;
        }

        public List<SandoghBusiness> MapList(IEnumerable<WebSandogh> source, List<SandoghBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
