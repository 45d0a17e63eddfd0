/*
 * Copies VisitorBusiness records onto another or a new instance. CityList is copied into a new
 * list rather than shared, and whole lists of visitors are handled through
 * MapperUtilities.MapList.
 */
using System;
using System.Linq;
using PacketParser.Mapping;
using PacketParser.Entities;
using System.Collections.Generic;
using EntityCache.Business.Advertise;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class VisitorMapper : IItemMapper<VisitorBusiness, VisitorBusiness>
    {
        #region Instance

        public static VisitorMapper Instance { get; private set; } = new VisitorMapper();

        #endregion

        /// <summary>
        /// Same contract as the other single-item mappers: null gives null, a given destination is
        /// overwritten and returned, and exceptions are logged and swallowed.
        /// </summary>
        public VisitorBusiness Map(VisitorBusiness source, VisitorBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                ////////////////////////
                destination = destination ?? new VisitorBusiness();
                ////////////////////////
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.MasterCount = source.MasterCount;
                destination.SlaveCount = source.SlaveCount;
                destination.IsAgent = source.IsAgent;
                destination.AdvReplacement = source.AdvReplacement;
                destination.FullName = source.FullName;
                destination.Status = source.Status;
                destination.IsChecked = source.IsChecked;
                // ToList builds a new list, so adding to or removing from the copy's CityList does
                // not change the source's list; a null CityList stays null through the ?.
                // operator.
                destination.CityList = source?.CityList?.ToList();
                destination.Enable_Status = source.Enable_Status;
                destination.Phone = source.Phone;                
                destination.DepartmentGuid = source.DepartmentGuid;
            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Copies a sequence of visitors by passing it and this mapper to MapperUtilities.MapList.
        /// </summary>
        public List<VisitorBusiness> MapList(IEnumerable<VisitorBusiness> source, List<VisitorBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        
    }
}
