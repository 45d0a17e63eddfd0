/*
 * Copies every member of an AdvertiseLogBusiness onto an existing or new instance and returns it,
 * turning a null source into null. ImagesPathList is the one member rebuilt with LINQ ToList into
 * a fresh list; the rest are assigned as they are. Failures are logged and swallowed. MapList runs
 * sequences through MapperUtilities.MapList with the shared Instance.
 */
using EntityCache.Business.Advertise;
using PacketParser.Mapping;
using System;
using System.Linq;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Advertise
{
    public class AdvertiseLogMapper : IItemMapper<AdvertiseLogBusiness, AdvertiseLogBusiness>
    {
        public static AdvertiseLogMapper Instance { get; private set; } = new AdvertiseLogMapper();

        public AdvertiseLogBusiness Map
        (
            AdvertiseLogBusiness source,
            AdvertiseLogBusiness destination = null
        )
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Passing a destination updates that object in place; passing none allocates a new
                // one.
                destination = destination ?? new AdvertiseLogBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;

                destination.Title = source.Title;
                destination.Content = source.Content;
                destination.SimCardNumber = source.SimCardNumber;
                destination.State = source.State;
                destination.City = source.City;
                destination.Region = source.Region;
                destination.Price = source.Price;
                destination.Category = source.Category;
                destination.SubCategory1 = source.SubCategory1;
                destination.SubCategory2 = source.SubCategory2;
                destination.URL = source.URL;

                destination.IP = source.IP;
                destination.UpdateDesc = source.UpdateDesc;
                destination.VisitCount = source.VisitCount;

                // ToList gives the destination its own List, so adding to it or removing from it
                // does not change the source collection. A null source list stays null because of
                // the null-conditional operator.
                destination.ImagesPathList = source.ImagesPathList?.ToList();

                destination.DateSh = source.DateSh;
                destination.DateM = source.DateM;

                destination.Adv = source.Adv;
                destination.MasterVisitorGuid = source.MasterVisitorGuid;
                destination.SlaveVisitorGuid = source.SlaveVisitorGuid;
                destination.StatusCode = source.StatusCode;
                destination.AdvType = source.AdvType;

                destination.LastUpdate = source.LastUpdate;

            }
            catch (Exception exp)
            {
                // Because the exception is swallowed, a failure partway through leaves the later
                // members, such as LastUpdate, holding whatever the destination had before.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        public List<AdvertiseLogBusiness> MapList
        (
            IEnumerable<AdvertiseLogBusiness> source,
            List<AdvertiseLogBusiness> destination = null
        )
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
