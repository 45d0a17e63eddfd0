/*
 * Copies a CityBusiness onto an existing or new instance: identity and Modified first, then the
 * name, the state link, the weight, the four is...City flags, StartPoint and IsChecked. A null
 * source gives null. Exceptions are logged and swallowed, and whatever was copied before the
 * failure is returned. The shared Instance is what MapList passes to MapperUtilities.MapList.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class CityMapper : IItemMapper<CityBusiness, CityBusiness>
    {
        public static CityMapper Instance { get; private set; } = new CityMapper();

        public CityBusiness Map
        (
            CityBusiness source,
            CityBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    // Clearing the parameter does not affect the caller's object; the method
                    // simply returns null.
                    destination = null;
                    return destination;
                }

                destination = destination ?? new CityBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.CityName = source.CityName;
                destination.StateGuid = source.StateGuid;
                destination.Weight = source.Weight;

                // Each flag is copied on its own, so any combination set on the source, including
                // none, carries over unchanged.
                destination.isDivarCity = source.isDivarCity;
                destination.isSheypoorCity = source.isSheypoorCity;
                destination.isNiazKadeCity = source.isNiazKadeCity;
                destination.isNiazmandyHaCity = source.isNiazmandyHaCity;

                destination.StartPoint = source.StartPoint;
                destination.IsChecked = source.IsChecked;

            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<CityBusiness> MapList
        (
            IEnumerable<CityBusiness> source,
            List<CityBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
