/*
 * Copies a RegionBusiness, including its CityGuid link, Name and Type, onto an existing or new
 * instance and returns it, or returns null for a null source. MapList runs sequences through
 * MapperUtilities.MapList with the shared Instance.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class RegionMapper : IItemMapper<RegionBusiness, RegionBusiness>
    {
        public static RegionMapper Instance { get; private set; } = new RegionMapper();

        public RegionBusiness Map
        (
            RegionBusiness source,
            RegionBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new RegionBusiness();

                // Here Modified is assigned last rather than straight after Guid, so if an earlier
                // member throws, the target keeps its previous Modified value.
                destination.Guid = source.Guid;
                destination.CityGuid = source.CityGuid;
                destination.Name = source.Name;
                destination.Type = source.Type;
                destination.Modified = source.Modified;

            }
            catch (Exception exp)
            {
                // The exception is logged and swallowed, and the return below still runs.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<RegionBusiness> MapList
        (
            IEnumerable<RegionBusiness> source,
            List<RegionBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
