/*
 * Converts RasGiri records from the business type to the PacketParser web type and back, and also
 * copies one business record onto another. Each Map overload follows the same path. A null source
 * yields null. Otherwise the given destination is reused or a new one is created, the scalar
 * fields are copied one by one, and Items is rebuilt through RasGiriDetMapper into a fresh list.
 * Errors are logged rather than thrown, so callers get whatever was filled in before the failure.
 * The MapList overloads hand whole collections to MapperUtilities.MapList, with this mapper as the
 * per-item converter.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
namespace EntityCache.Mapping.BusinessMappers
{
    public class RasGiriMapper :
        IItemMapper<RasGiriBusiness, WebRasGiri>,
        IItemMapper<RasGiriBusiness, RasGiriBusiness>,
        IItemMapper<WebRasGiri, RasGiriBusiness>
    {
        /// <summary>
        /// The class has no fields, so this one shared object serves every caller, and each call
        /// works only on its own source and destination arguments.
        /// </summary>
        public static RasGiriMapper Instance { get; private set; } = new RasGiriMapper();

        #region Map To
        /// <summary>
        /// When a destination is passed in, its fields are overwritten in place, and the same
        /// reference is returned.
        /// </summary>
        public WebRasGiri Map(RasGiriBusiness source, WebRasGiri destination = null)
        {
            try
            {
                // A null source overrides a supplied destination: Map(null, existing) returns null
                // and leaves existing untouched. Callers must therefore use the return value
                // rather than their own reference.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebRasGiri();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Title = source.Title;
                destination.Description = source.Description;
                // A new list is passed on every call, so the destination never appends to an
                // earlier Items list. On a reused destination the old list is replaced, not
                // merged.
                destination.Items = RasGiriDetMapper.Instance.MapList(source?.Items, new List<WebRasGiriDet>());
                destination.DateM = source.DateM;
                destination.BaseDateM = source.BaseDateM;
                destination.DayCount = source.DayCount;
                destination.RecordCount = source.RecordCount;
                destination.Sood_Mounthly = source.Sood_Mounthly;
                destination.Sood_Total = source.Sood_Total;
                destination.Sood_Percent = source.Sood_Percent;
                destination.Total_Sum = source.Total_Sum;
                destination.TafsilGuid = source.TafsilGuid;
                destination.SanadGuid = source.SanadGuid;
                destination.SanadType = source.SanadType;
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging. For example, if the Items mapping
                // throws, Guid through Description are already set while DateM onward keep their
                // earlier values. That half-filled object is still returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        /// <summary>
        /// Passing this lets MapperUtilities.MapList call the business-to-web Map above for each
        /// element.
        /// </summary>
        public List<WebRasGiri> MapList(
            IEnumerable<RasGiriBusiness> source,
            List<WebRasGiri> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion


        #region Map To
        /// <summary>
        /// Copies business onto business with the same fields as the web mapping. Items becomes a
        /// new list built by RasGiriDetMapper, not the source's list object.
        /// </summary>
        public RasGiriBusiness Map(RasGiriBusiness source, RasGiriBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new RasGiriBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Title = source.Title;
                destination.Description = source.Description;
                destination.Items = RasGiriDetMapper.Instance.MapList(source?.Items, new List<RasGiriDetBusiness>());
                destination.DateM = source.DateM;
                destination.BaseDateM = source.BaseDateM;
                destination.DayCount = source.DayCount;
                destination.RecordCount = source.RecordCount;
                destination.Sood_Mounthly = source.Sood_Mounthly;
                destination.Sood_Total = source.Sood_Total;
                destination.Sood_Percent = source.Sood_Percent;
                destination.Total_Sum = source.Total_Sum;
                destination.TafsilGuid = source.TafsilGuid;
                destination.SanadGuid = source.SanadGuid;
                destination.SanadType = source.SanadType;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        public List<RasGiriBusiness> MapList(
            IEnumerable<RasGiriBusiness> source,
            List<RasGiriBusiness> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion


        #region Map Back
        /// <summary>
        /// Copies in the reverse direction, from the web type. The scalar fields match the forward
        /// mapping one to one, so a round trip carries the same values through both overloads.
        /// </summary>
        public RasGiriBusiness Map(WebRasGiri source, RasGiriBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new RasGiriBusiness();
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Title = source.Title;
                destination.Description = source.Description;
                destination.Items = RasGiriDetMapper.Instance.MapList(source?.Items, new List<RasGiriDetBusiness>());
                destination.DateM = source.DateM;
                destination.BaseDateM = source.BaseDateM;
                destination.DayCount = source.DayCount;
                destination.RecordCount = source.RecordCount;
                destination.Sood_Mounthly = source.Sood_Mounthly;
                destination.Sood_Total = source.Sood_Total;
                destination.Sood_Percent = source.Sood_Percent;
                destination.Total_Sum = source.Total_Sum;
                destination.TafsilGuid = source.TafsilGuid;
                destination.SanadGuid = source.SanadGuid;
                destination.SanadType = source.SanadType;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }


        /// <summary>
        /// Each incoming web element goes through the Map back overload above.
        /// </summary>
        public List<RasGiriBusiness> MapList(
            IEnumerable<WebRasGiri> source,
            List<RasGiriBusiness> destination = null) => MapperUtilities.MapList(source, this, destination);
        #endregion
    }
}
