/*
 * Converts customer group records between CusGroupBusiness and WebCusGroup in both directions, and
 * copies a CusGroupBusiness onto another instance. The three Map overloads follow one pattern:
 * return null for a null source, reuse or create the destination, assign eight properties, and log
 * rather than rethrow on failure. The MapList overloads route sequences through
 * MapperUtilities.MapList with this class as the item mapper.
 */
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers.Customer
{
    public class CusGroupMapper : PacketParser.Mapping.IItemMapper<EntityCache.Business.CusGroupBusiness, PacketParser.Entities.WebCusGroup>, PacketParser.Mapping.IItemMapper<EntityCache.Business.CusGroupBusiness, EntityCache.Business.CusGroupBusiness>, PacketParser.Mapping.IItemMapper<PacketParser.Entities.WebCusGroup, EntityCache.Business.CusGroupBusiness>
    {
        /// <summary>
        /// Writes the group's identity, modification stamp, text fields, Special and Status values,
        /// and both linked Guid references into the web entity. No other property is touched, so a
        /// reused destination keeps anything else it held.
        /// </summary>
        public PacketParser.Entities.WebCusGroup Map(EntityCache.Business.CusGroupBusiness source, PacketParser.Entities.WebCusGroup destination = null)
        {
            try
            {
                // Returning null here also drops any destination passed in. That object is neither
                // cleared nor returned, so the caller gets null and the argument keeps its
                // previous state.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // Reuses the caller's object when one is given, so the returned reference is the
                // same one the caller passed.
                destination = destination ?? new WebCusGroup();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Description = source.Description;
                destination.Name = source.Name;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.MoeinDefaultGuid = source.MoeinDefaultGuid;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
            }
            catch (System.Exception exc)
            {
                // Any failure during the copy is logged with an empty message and not rethrown,
                // and the partly filled destination is returned below.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            return destination;
        }
        public System.Collections.Generic.List<PacketParser.Entities.WebCusGroup> MapList(System.Collections.Generic.IEnumerable<EntityCache.Business.CusGroupBusiness> source, System.Collections.Generic.List<PacketParser.Entities.WebCusGroup> destination = null)
        {
            // Type arguments select the business-to-web Map implementation out of the three
            // interfaces this class implements.
            return PacketParser.Mapping.MapperUtilities.MapList<EntityCache.Business.CusGroupBusiness, PacketParser.Entities.WebCusGroup>(source, this, destination);
        }
        /// <summary>
        /// Same-type copy that assigns all eight properties from one business group onto another
        /// instance. It gives a detached copy of these fields, which changes to the source after
        /// the call do not reach through the destination object.
        /// </summary>
        public EntityCache.Business.CusGroupBusiness Map(EntityCache.Business.CusGroupBusiness source, EntityCache.Business.CusGroupBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new EntityCache.Business.CusGroupBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Description = source.Description;
                destination.Name = source.Name;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.MoeinDefaultGuid = source.MoeinDefaultGuid;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
            }
            catch (System.Exception exc)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            return destination;
        }
        public System.Collections.Generic.List<EntityCache.Business.CusGroupBusiness> MapList(System.Collections.Generic.IEnumerable<EntityCache.Business.CusGroupBusiness> source, System.Collections.Generic.List<EntityCache.Business.CusGroupBusiness> destination = null)
        {
            return PacketParser.Mapping.MapperUtilities.MapList<EntityCache.Business.CusGroupBusiness, EntityCache.Business.CusGroupBusiness>(source, this, destination);
        }
        /// <summary>
        /// Builds a business group from the web entity with the same eight assignments, so the two
        /// directions stay symmetric as long as both lists are kept identical.
        /// </summary>
        public EntityCache.Business.CusGroupBusiness Map(PacketParser.Entities.WebCusGroup source, EntityCache.Business.CusGroupBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new EntityCache.Business.CusGroupBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Description = source.Description;
                destination.Name = source.Name;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.MoeinDefaultGuid = source.MoeinDefaultGuid;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
            }
            catch (System.Exception exc)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            return destination;
        }
        public System.Collections.Generic.List<EntityCache.Business.CusGroupBusiness> MapList(System.Collections.Generic.IEnumerable<PacketParser.Entities.WebCusGroup> source, System.Collections.Generic.List<EntityCache.Business.CusGroupBusiness> destination = null)
        {
            // Maps a sequence of web groups to business groups one item at a time through the
            // web-to-business Map above.
            return PacketParser.Mapping.MapperUtilities.MapList<PacketParser.Entities.WebCusGroup, EntityCache.Business.CusGroupBusiness>(source, this, destination);
        }
        /// <summary>
        /// Single shared mapper created when the type initializes. Only code inside this class can
        /// replace it.
        /// </summary>
        public static CusGroupMapper Instance { get; private set; } = new CusGroupMapper();
    }
}
