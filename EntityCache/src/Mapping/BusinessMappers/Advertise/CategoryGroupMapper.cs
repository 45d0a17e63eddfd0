/*
 * Maps a CategoryGroupBusiness onto a given or newly created instance by assigning Guid, Modified,
 * the two category lists and Name, and returns null for a null source. The static Instance is the
 * mapper that MapList passes to MapperUtilities.MapList for sequences.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class CategoryGroupMapper : IItemMapper<CategoryGroupBusiness, CategoryGroupBusiness>
    {
        public static CategoryGroupMapper Instance { get; private set; } = new CategoryGroupMapper();

        public CategoryGroupBusiness Map
        (
            CategoryGroupBusiness source,
            CategoryGroupBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new CategoryGroupBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                // Both list members are assigned as they are; this method has no copying step for
                // them.
                destination.DivarCategoryList = source.DivarCategoryList;
                destination.SheypoorCategoryList = source.SheypoorCategoryList;
                destination.Name = source.Name;

            }
            catch (Exception exp)
            {
                // Errors are logged and not rethrown; the caller still receives the destination,
                // which may be only partly updated.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<CategoryGroupBusiness> MapList
        (
            IEnumerable<CategoryGroupBusiness> source,
            List<CategoryGroupBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
