/*
 * Overwrites an AdvertiseBusiness target, or a new one, with the Guid, the Modified stamp and the
 * other members of a source, and returns null when the source is null. Exceptions go to the shared
 * error log, and the partly filled target is still returned. MapList delegates to
 * MapperUtilities.MapList using the single Instance.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class AdvertiseMapper : IItemMapper<AdvertiseBusiness, AdvertiseBusiness>
    {
        public static AdvertiseMapper Instance { get; private set; } = new AdvertiseMapper();

        public AdvertiseBusiness Map
        (
            AdvertiseBusiness source,
            AdvertiseBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new AdvertiseBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                // Unlike the ImagesPathList copy in AdvertiseLogMapper, these list members are
                // assigned as they are, with no ToList or other copying step.
                destination.ContentList = source.ContentList;
                destination.DivatCategoryList = source.DivatCategoryList;
                destination.GroupGuid = source.GroupGuid;
                destination.ImageList = source.ImageList;
                destination.IsPishNevis = source.IsPishNevis;
                destination.Price = source.Price;
                destination.SheypoorCategoryList = source.SheypoorCategoryList;
                destination.TitleList = source.TitleList;
                destination.Name = source.Name;

            }
            catch (Exception exp)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<AdvertiseBusiness> MapList
        (
            IEnumerable<AdvertiseBusiness> source,
            List<AdvertiseBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
