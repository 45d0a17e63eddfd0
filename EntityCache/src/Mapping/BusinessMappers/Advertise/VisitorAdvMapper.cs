/*
 * Copies VisitorAdvBusiness records, which hold a VisitorGuid and an AdvGuid, onto another or a
 * new instance, one at a time or as a list.
 */
using System;
using PacketParser.Mapping;
using PacketParser.Entities;
using System.Collections.Generic;
using EntityCache.Business.Advertise;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class VisitorAdvMapper : IItemMapper<VisitorAdvBusiness, VisitorAdvBusiness>
    {
        #region Instance

        public static VisitorAdvMapper Instance { get; private set; } = new VisitorAdvMapper();

        #endregion

        /// <summary>
        /// Returns null for a null source. Otherwise it fills the given object in place, or a new
        /// one, with the four properties. Any exception is logged rather than thrown, and whatever
        /// destination holds at that point is returned.
        /// </summary>
        public VisitorAdvBusiness Map(VisitorAdvBusiness source, VisitorAdvBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new VisitorAdvBusiness();
                ////////////////////////
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.VisitorGuid = source.VisitorGuid;
                destination.AdvGuid = source.AdvGuid;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// List form of the copy above, delegated to MapperUtilities.MapList with this mapper.
        /// </summary>
        public List<VisitorAdvBusiness> MapList(IEnumerable<VisitorAdvBusiness> source, List<VisitorAdvBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        
    }
}
