/*
 * Copies one AdvGroupBusiness onto another member by member, or onto a new instance when the
 * target is null, and exposes one shared mapper through Instance. MapList hands whole sequences to
 * MapperUtilities.MapList with this mapper, so each item is mapped by this Map.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class AdvGroupMapper : IItemMapper<AdvGroupBusiness, AdvGroupBusiness>
    {
        public static AdvGroupMapper Instance { get; private set; } = new AdvGroupMapper();

        /// <summary>
        /// Unlike the other mappers in this folder, destination has no default value, so callers
        /// must always pass it, even if only as null.
        /// </summary>
        public AdvGroupBusiness Map
        (
            AdvGroupBusiness source,
            AdvGroupBusiness destination
        )
        {
            try
            {
                if (source == null)
                {
                    // Only the local parameter is cleared, so an object passed by the caller keeps
                    // its values, and null is returned.
                    destination = null;
                    return destination;
                }

                destination = destination ?? new AdvGroupBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.GroupName = source.GroupName;
                destination.Status = source.Status;
                destination.ParentGuid = source.ParentGuid;
                destination.IsChecked = source.IsChecked;

            }
            catch (Exception exp)
            {
                // After an exception, the partly filled destination still reaches the return
                // below.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<AdvGroupBusiness> MapList
        (
            IEnumerable<AdvGroupBusiness> source,
            List<AdvGroupBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
