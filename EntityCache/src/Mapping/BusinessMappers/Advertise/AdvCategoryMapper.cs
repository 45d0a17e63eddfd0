/*
 * Copies the five fields of one category object onto another, either a caller-supplied target or a
 * new instance, and offers a list form plus a shared instance.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Advertise;
using EntityCache.Mapping;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class AdvCategoryMapper :            IItemMapper<AdvCategoryBusiness,AdvCategoryBusiness>
    {

        /// <summary>
        /// A null source yields null even when a destination was passed. An exception during
        /// copying is logged, and whatever destination exists at that point is returned.
        /// </summary>
        public AdvCategoryBusiness Map(AdvCategoryBusiness source, AdvCategoryBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new AdvCategoryBusiness();
                destination.Guid = source.Guid;
			    destination.Modified = source.Modified;
			    destination.Name = source.Name;
			    destination.ParentGuid = source.ParentGuid;
			    destination.Type = source.Type;
            }
            catch (Exception ex)
            {
				WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<AdvCategoryBusiness> MapList(IEnumerable<AdvCategoryBusiness> source, List<AdvCategoryBusiness> destination = null)
        {
            // Hands the sequence to the shared list helper, with this mapper as the per-item map.
            return MapperUtilities.MapList(source, this, destination);
        }

        public static AdvCategoryMapper Instance { get; private set; } = new AdvCategoryMapper();
    }
}
