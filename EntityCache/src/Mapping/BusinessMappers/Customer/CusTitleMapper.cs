/*
 * Moves customer title records between CusTitleBusiness and WebCusTitle and copies one
 * CusTitleBusiness onto another. Each Map overload transfers only four properties: Guid, Modified,
 * Name and Status. Each MapList overload feeds a sequence to MapperUtilities.MapList, passing this
 * class so the matching single-item Map is used.
 */
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers.Customer
{
    public class CusTitleMapper : PacketParser.Mapping.IItemMapper<EntityCache.Business.CusTitleBusiness, PacketParser.Entities.WebCusTitle>, PacketParser.Mapping.IItemMapper<EntityCache.Business.CusTitleBusiness, EntityCache.Business.CusTitleBusiness>, PacketParser.Mapping.IItemMapper<PacketParser.Entities.WebCusTitle, EntityCache.Business.CusTitleBusiness>
    {
        /// <summary>
        /// Fills a web title from a business title, reusing the supplied destination when there is
        /// one. Properties other than the four assigned keep their existing values.
        /// </summary>
        public PacketParser.Entities.WebCusTitle Map(EntityCache.Business.CusTitleBusiness source, PacketParser.Entities.WebCusTitle destination = null)
        {
            try
            {
                // A null source always yields null here, whatever destination was passed, and that
                // destination is left unchanged.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebCusTitle();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Status = source.Status;
            }
            catch (System.Exception exc)
            {
                // A thrown exception is logged rather than propagated. The caller then receives
                // the destination with only the properties assigned before the failure updated.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            return destination;
        }
        public System.Collections.Generic.List<PacketParser.Entities.WebCusTitle> MapList(System.Collections.Generic.IEnumerable<EntityCache.Business.CusTitleBusiness> source, System.Collections.Generic.List<PacketParser.Entities.WebCusTitle> destination = null)
        {
            return PacketParser.Mapping.MapperUtilities.MapList<EntityCache.Business.CusTitleBusiness, PacketParser.Entities.WebCusTitle>(source, this, destination);
        }
        /// <summary>
        /// Business-to-business copy using the same four assignments. A supplied destination is
        /// modified in place and returned.
        /// </summary>
        public EntityCache.Business.CusTitleBusiness Map(EntityCache.Business.CusTitleBusiness source, EntityCache.Business.CusTitleBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new EntityCache.Business.CusTitleBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Status = source.Status;
            }
            catch (System.Exception exc)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            return destination;
        }
        /// <summary>
        /// Web-to-business direction. It has the same null handling, reuse of destination and error
        /// logging as the other two overloads.
        /// </summary>
        public EntityCache.Business.CusTitleBusiness Map(PacketParser.Entities.WebCusTitle source, EntityCache.Business.CusTitleBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new EntityCache.Business.CusTitleBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Status = source.Status;
            }
            catch (System.Exception exc)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            return destination;
        }
        public System.Collections.Generic.List<EntityCache.Business.CusTitleBusiness> MapList(System.Collections.Generic.IEnumerable<PacketParser.Entities.WebCusTitle> source, System.Collections.Generic.List<EntityCache.Business.CusTitleBusiness> destination = null)
        {
            // Handles sequences of web titles. The type arguments route each item to the
            // web-to-business Map.
            return PacketParser.Mapping.MapperUtilities.MapList<PacketParser.Entities.WebCusTitle, EntityCache.Business.CusTitleBusiness>(source, this, destination);
        }
        public System.Collections.Generic.List<EntityCache.Business.CusTitleBusiness> MapList(System.Collections.Generic.IEnumerable<EntityCache.Business.CusTitleBusiness> source, System.Collections.Generic.List<EntityCache.Business.CusTitleBusiness> destination = null)
        {
            // Handles sequences of business titles copied onto business titles, using the
            // same-type Map for each item.
            return PacketParser.Mapping.MapperUtilities.MapList<EntityCache.Business.CusTitleBusiness, EntityCache.Business.CusTitleBusiness>(source, this, destination);
        }
        /// <summary>
        /// Created once at type initialization and shared by all callers; no instance state makes
        /// sharing it across calls possible.
        /// </summary>
        public static CusTitleMapper Instance { get; private set; } = new CusTitleMapper();
    }
}
