/*
 * Copies a DepartmentCategoryBusiness, including its department link and three level members, onto
 * a given or newly made target and returns it. A null source gives null. An exception is logged
 * and leaves the target partly filled. MapList passes the shared Instance to
 * MapperUtilities.MapList, so list items follow the same rules.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class DepartmentCategoryMapper : IItemMapper<DepartmentCategoryBusiness, DepartmentCategoryBusiness>
    {
        public static DepartmentCategoryMapper Instance { get; private set; } = new DepartmentCategoryMapper();

        public DepartmentCategoryBusiness Map
        (
            DepartmentCategoryBusiness source,
            DepartmentCategoryBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // The null-coalescing step reuses and modifies a caller's object; when destination
                // is null, a new one is allocated instead.
                destination = destination ?? new DepartmentCategoryBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.DepartmentGuid = source.DepartmentGuid;
                destination.FirstLevel = source.FirstLevel;
                destination.SecondLevel = source.SecondLevel;
                destination.ThirdLevel = source.ThirdLevel;

            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<DepartmentCategoryBusiness> MapList
        (
            IEnumerable<DepartmentCategoryBusiness> source,
            List<DepartmentCategoryBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
