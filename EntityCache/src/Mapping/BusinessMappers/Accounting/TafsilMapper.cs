/*
 * Copies tafsil records from TafsilBusiness to WebTafsil, from WebTafsil to TafsilBusiness, and
 * from one TafsilBusiness into another. All three Map overloads assign the same eleven properties,
 * from Guid through DateM. A null source returns null, and a passed destination is overwritten in
 * place instead of being replaced. Exceptions are logged through WebErrorLog and swallowed,
 * leaving a partly mapped result. The MapList overloads pass sequences to MapperUtilities.MapList,
 * with this instance doing the per-item work.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    public class TafsilMapper : IItemMapper<TafsilBusiness, WebTafsil>, IItemMapper<TafsilBusiness, TafsilBusiness>, IItemMapper<WebTafsil, TafsilBusiness>
    {
        /// <summary>
        /// Single shared instance. The class has no other state, so sharing it across callers needs
        /// no coordination.
        /// </summary>
        public static TafsilMapper Instance { get; private set; } = new TafsilMapper();

        /// <summary>
        /// Business to web. The property list matches the other two overloads line for line, so any
        /// property added to these types has to be added in all three places.
        /// </summary>
        public WebTafsil Map(TafsilBusiness source, WebTafsil destination = null)
        {
            try
            {
                // A null source returns null and ignores any destination the caller supplied.
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                // With a supplied destination, its properties are overwritten; without one, a
                // fresh WebTafsil is filled.
                destination = destination ?? new WebTafsil();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Code = source.Code;
                destination.Status = source.Status;
                destination.Description = source.Description;
                destination.System = source.System;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
                destination.HType = source.HType;
                destination.Account = source.Account;
                destination.DateM = source.DateM;
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown, so properties assigned before the
                // failure stay set and the rest keep earlier values.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<WebTafsil> MapList(IEnumerable<TafsilBusiness> source, List<WebTafsil> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business clone. It yields a separate object only when destination is null. Passing an
        /// existing object copies the values into that object.
        /// </summary>
        public TafsilBusiness Map(TafsilBusiness source, TafsilBusiness destination = null)
        {
            try
            {
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                destination = destination ?? new TafsilBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Code = source.Code;
                destination.Status = source.Status;
                destination.Description = source.Description;
                destination.System = source.System;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
                destination.HType = source.HType;
                destination.Account = source.Account;
                destination.DateM = source.DateM;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<TafsilBusiness> MapList(IEnumerable<TafsilBusiness> source, List<TafsilBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web to business. The same eleven properties are assigned as in the opposite direction.
        /// </summary>
        public TafsilBusiness Map(WebTafsil source, TafsilBusiness destination = null)
        {
            try
            {
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                destination = destination ?? new TafsilBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Code = source.Code;
                destination.Status = source.Status;
                destination.Description = source.Description;
                destination.System = source.System;
                destination.TafsilLevelGuid = source.TafsilLevelGuid;
                destination.HType = source.HType;
                destination.Account = source.Account;
                destination.DateM = source.DateM;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// The element types of source and destination pick the web-to-business direction.
        /// </summary>
        public List<TafsilBusiness> MapList(IEnumerable<WebTafsil> source, List<TafsilBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
