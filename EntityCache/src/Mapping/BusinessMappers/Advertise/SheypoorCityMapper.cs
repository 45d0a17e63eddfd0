/*
 * Copies Guid, Modified and CityName from one SheypoorCityBusiness to a supplied or new one and
 * returns it; null input returns null. The static Instance is the mapper that MapList hands to
 * MapperUtilities.MapList.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class SheypoorCityMapper : IItemMapper<SheypoorCityBusiness, SheypoorCityBusiness>
    {
        public static SheypoorCityMapper Instance { get; private set; } = new SheypoorCityMapper();

        public SheypoorCityBusiness Map
        (
            SheypoorCityBusiness source,
            SheypoorCityBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // When a caller's object is reused, the returned reference is that same object,
                // now holding the source's values for these three members.
                destination = destination ?? new SheypoorCityBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.CityName = source.CityName;

            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown, so the method returns the destination
                // either way.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<SheypoorCityBusiness> MapList
        (
            IEnumerable<SheypoorCityBusiness> source,
            List<SheypoorCityBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
