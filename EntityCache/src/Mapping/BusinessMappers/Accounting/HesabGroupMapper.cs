/*
 * Maps HesabGroup records between HesabGroupBusiness and WebHesabGroup, including a
 * business-to-business copy, using one shared mapper instance. All three Map overloads assign the
 * same eight properties, Count and Sum included, so the values of those two are carried over in
 * every direction rather than computed here. A null source returns null, a given destination is
 * filled in place, and exceptions are logged rather than thrown. The MapList overloads forward to
 * MapperUtilities.MapList with this object as the item mapper.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class HesabGroupMapper : IItemMapper<HesabGroupBusiness, WebHesabGroup>,
                                    IItemMapper<HesabGroupBusiness, HesabGroupBusiness>,
                                    IItemMapper<WebHesabGroup, HesabGroupBusiness>
    {
        /// <summary>
        /// Shared instance with no fields behind it, so reusing it carries no state between calls.
        /// </summary>
        public static HesabGroupMapper Instance { get; private set; } = new HesabGroupMapper();

        /// <summary>
        /// Example: a business record with Count 3 and Sum 150, mapped onto a new WebHesabGroup,
        /// gives Count 3 and Sum 150 along with the other six assigned values; nothing is
        /// recalculated.
        /// </summary>
        public WebHesabGroup Map(HesabGroupBusiness source, WebHesabGroup destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebHesabGroup();

                destination.Guid = source.Guid;
                destination.Name = source.Name;
                destination.Code = source.Code;
                destination.TypeGuid = source.TypeGuid;
                destination.Status = source.Status;
                destination.Count = source.Count;
                destination.Sum = source.Sum;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // If a failure happens partway, the earlier assignments stay in place and the
                // caller still receives the object.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Business-to-business copy into an existing or new instance. When a destination is
        /// supplied, that same object is returned rather than a new one.
        /// </summary>
        public HesabGroupBusiness Map(HesabGroupBusiness source, HesabGroupBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new HesabGroupBusiness();

                destination.Guid = source.Guid;
                destination.Name = source.Name;
                destination.Code = source.Code;
                destination.TypeGuid = source.TypeGuid;
                destination.Status = source.Status;
                destination.Count = source.Count;
                destination.Sum = source.Sum;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public HesabGroupBusiness Map(WebHesabGroup source, HesabGroupBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new HesabGroupBusiness();

                destination.Guid = source.Guid;
                destination.Name = source.Name;
                destination.Code = source.Code;
                destination.TypeGuid = source.TypeGuid;
                destination.Status = source.Status;
                destination.Count = source.Count;
                destination.Sum = source.Sum;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// This overload and the next take IEnumerable&lt;HesabGroupBusiness&gt; and differ only in
        /// the destination list type, so pass a destination explicitly.
        /// </summary>
        public List<WebHesabGroup> MapList(IEnumerable<HesabGroupBusiness> source, List<WebHesabGroup> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<HesabGroupBusiness> MapList(IEnumerable<HesabGroupBusiness> source, List<HesabGroupBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<HesabGroupBusiness> MapList(IEnumerable<WebHesabGroup> source, List<HesabGroupBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
