/*
 * Copies the Guid, Modified and CityName of a DivarCityBusiness onto a supplied or new instance,
 * and returns null for a null source. MapList maps sequences through MapperUtilities.MapList with
 * the shared Instance.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class DivarCityMapper : IItemMapper<DivarCityBusiness, DivarCityBusiness>
    {
        public static DivarCityMapper Instance { get; private set; } = new DivarCityMapper();

        public DivarCityBusiness Map
        (
            DivarCityBusiness source,
            DivarCityBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied destination is modified in place and returned, so the caller's
                // reference and the result point to the same object.
                destination = destination ?? new DivarCityBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.CityName = source.CityName;

            }
            catch (Exception exp)
            {
                // The exception is logged, not rethrown, and execution falls through to the
                // return.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<DivarCityBusiness> MapList
        (
            IEnumerable<DivarCityBusiness> source,
            List<DivarCityBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
