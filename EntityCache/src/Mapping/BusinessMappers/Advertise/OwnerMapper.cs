/*
 * Copies an OwnerBusiness, meaning its names, visitor link, status and check flag along with Guid
 * and Modified, into a target the caller gives or one made here. Null input returns null. Errors
 * go to the shared error log, and the partly filled target is still returned. MapList uses
 * MapperUtilities.MapList with the static Instance.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class OwnerMapper : IItemMapper<OwnerBusiness, OwnerBusiness>
    {
        public static OwnerMapper Instance { get; private set; } = new OwnerMapper();

        public OwnerBusiness Map
        (
            OwnerBusiness source,
            OwnerBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    // A destination object passed by the caller is not cleared; only the local
                    // reference is set to null before returning.
                    destination = null;
                    return destination;
                }

                destination = destination ?? new OwnerBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.Name = source.Name;
                destination.Family = source.Family;
                destination.VisitorGuid = source.VisitorGuid;
                destination.Status = source.Status;
                destination.IsChecked = source.IsChecked;

            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<OwnerBusiness> MapList
        (
            IEnumerable<OwnerBusiness> source,
            List<OwnerBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
