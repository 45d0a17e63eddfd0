/*
 * Maps DepEnteghal records in three directions: wire to business, business to business, and
 * business to wire. Every direction assigns the same ten properties, so a record that goes to the
 * wire type and back keeps those values and nothing else. Single items go through the Map
 * overloads, and lists go through MapList, which hands this mapper to MapperUtilities.MapList.
 * Failures are logged, and the possibly half-filled object is still returned.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class DepEnteghalMapper : IItemMapper<DepEnteghalBusiness, WebDepEnteghal>,
                                     IItemMapper<DepEnteghalBusiness, DepEnteghalBusiness>,
                                     IItemMapper<WebDepEnteghal, DepEnteghalBusiness>
    {
        /// <summary>
        /// Single shared mapper. The class has no fields, so calls made through it do not affect
        /// one another.
        /// </summary>
        public static DepEnteghalMapper Instance { get; private set; } = new DepEnteghalMapper();

        /// <summary>
        /// When a destination is given, its ten listed properties are overwritten and any other
        /// properties keep their current values.
        /// </summary>
        public DepEnteghalBusiness Map(WebDepEnteghal source, DepEnteghalBusiness destination = null)
        {
            try
            {
                // A null source gives a null result, even if a destination was passed.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new DepEnteghalBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.UserGuid = source.UserGuid;
                destination.No = source.No;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.ModifiedM = source.ModifiedM;
                destination.MashinNo = source.MashinNo;
                destination.GirandeName = source.GirandeName;
                destination.RanandehName = source.RanandehName;
            }
            catch (Exception ex)
            {
                // Because the exception is logged instead of rethrown, a non-null result does not
                // guarantee that every property was copied.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Copies one business record onto another, for example to refresh an existing instance
        /// from a newer one without changing its reference.
        /// </summary>
        public DepEnteghalBusiness Map(DepEnteghalBusiness source, DepEnteghalBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new DepEnteghalBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.UserGuid = source.UserGuid;
                destination.No = source.No;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.ModifiedM = source.ModifiedM;
                destination.MashinNo = source.MashinNo;
                destination.GirandeName = source.GirandeName;
                destination.RanandehName = source.RanandehName;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Reverse of the first overload: business record to wire type.
        /// </summary>
        public WebDepEnteghal Map(DepEnteghalBusiness source, WebDepEnteghal destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebDepEnteghal();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.UserGuid = source.UserGuid;
                destination.No = source.No;
                destination.Description = source.Description;
                destination.DateM = source.DateM;
                destination.ModifiedM = source.ModifiedM;
                destination.MashinNo = source.MashinNo;
                destination.GirandeName = source.GirandeName;
                destination.RanandehName = source.RanandehName;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<DepEnteghalBusiness> MapList(IEnumerable<WebDepEnteghal> source, List<DepEnteghalBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload and the next share the source type IEnumerable&lt;DepEnteghalBusiness&gt;,
        /// so leaving out destination makes the call ambiguous. A typed list or a cast null selects
        /// the target type.
        /// </summary>
        public List<DepEnteghalBusiness> MapList(IEnumerable<DepEnteghalBusiness> source, List<DepEnteghalBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<WebDepEnteghal> MapList(IEnumerable<DepEnteghalBusiness> source, List<WebDepEnteghal> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
