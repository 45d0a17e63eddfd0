/*
 * Copies VisitorCityBusiness records, which link a VisitorGuid to a CityGuid with an IsChecked
 * flag, onto another or a new instance, singly or as a list.
 */
using System;
using PacketParser.Mapping;
using PacketParser.Entities;
using System.Collections.Generic;
using EntityCache.Business.Advertise;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class VisitorCityMapper : IItemMapper<VisitorCityBusiness, VisitorCityBusiness>
    {
        #region Instance

        public static VisitorCityMapper Instance { get; private set; } = new VisitorCityMapper();

        #endregion

        /// <summary>
        /// A null source returns null and leaves any passed destination alone. A passed destination
        /// is overwritten and returned; without one, a new VisitorCityBusiness is built. A failed
        /// copy is logged, and the partly filled object is returned.
        /// </summary>
        public VisitorCityBusiness Map(VisitorCityBusiness source, VisitorCityBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new VisitorCityBusiness();
                ////////////////////////
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.VisitorGuid = source.VisitorGuid;
                destination.CityGuid = source.CityGuid;
                destination.IsChecked = source.IsChecked;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// List form, delegated to MapperUtilities.MapList with this mapper as the per-item copier.
        /// </summary>
        public List<VisitorCityBusiness> MapList(IEnumerable<VisitorCityBusiness> source, List<VisitorCityBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        
    }
}
