/*
 * Copies tafsil level records from TafsilLevelBusiness to WebTafsilLevel, from WebTafsilLevel back
 * to TafsilLevelBusiness, and from one TafsilLevelBusiness into another. Each Map overload returns
 * null for a null source. Otherwise it fills the destination the caller passed, overwriting its
 * properties in place, or creates a new one when none is given. Exceptions raised while copying
 * are logged through WebErrorLog and not rethrown, so the caller gets back whatever was assigned
 * before the failure. The MapList overloads hand whole sequences to MapperUtilities.MapList, with
 * this object as the per-item mapper.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// The class holds no state apart from Instance, so one object can serve every direction.
    /// Implementing three IItemMapper interfaces lets that same object be passed to MapperUtilities
    /// for each pair of types.
    /// </summary>
    public class TafsilLevelMapper : IItemMapper<TafsilLevelBusiness, WebTafsilLevel>, IItemMapper<TafsilLevelBusiness, TafsilLevelBusiness>, IItemMapper<WebTafsilLevel, TafsilLevelBusiness>
    {
        /// <summary>
        /// Shared instance. The private setter means only this class can replace it.
        /// </summary>
        public static TafsilLevelMapper Instance { get; private set; } = new TafsilLevelMapper();
        /// <summary>
        /// Business to web: copies identity, name, table, code range, status, the Moein Guid links
        /// and Checked. IsChecked is not copied in this direction. All three overloads copy nearly
        /// the same properties, so a property added to these types must be added to each overload.
        /// </summary>
        public WebTafsilLevel Map(TafsilLevelBusiness source, WebTafsilLevel destination = null)
        {
            try
            {
                // A null source gives null even when the caller supplied a destination; the
                // supplied object itself is left untouched.
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                // Reusing a passed destination lets a caller refresh an existing object. Any
                // property not assigned below keeps its previous value.
                destination = destination ?? new WebTafsilLevel();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Tbl = source.Tbl;
                destination.Description = source.Description;
                destination.CodeMin = source.CodeMin;
                destination.CodeMax = source.CodeMax;
                destination.Status = source.Status;
                destination.MoeinGuid = source.MoeinGuid;
                destination.MoeinSellGuid = source.MoeinSellGuid;
                destination.MoeinBuyGuid = source.MoeinBuyGuid;
                destination.MoeinBackSellGuid = source.MoeinBackSellGuid;
                destination.MoeinBackBuyGuid = source.MoeinBackBuyGuid;
                destination.MoeinReceptionGuid = source.MoeinReceptionGuid;
                destination.MoeinPardakhtGuid = source.MoeinPardakhtGuid;
                destination.MoeinAmaniMaNazdDigaranGuid = source.MoeinAmaniMaNazdDigaranGuid;
                destination.MoeinAmaniDigaranNazdMaGuid = source.MoeinAmaniDigaranNazdMaGuid;

                destination.Checked = source.Checked;
            }
            catch (Exception ex)
            {
                // Because the exception is swallowed, a failure midway returns a partly filled
                // object. For example, if the CodeMin assignment throws, Guid through Description
                // are already set and everything after keeps its old or default value.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// The element types of source and destination select the business-to-web direction.
        /// </summary>
        public List<WebTafsilLevel> MapList(IEnumerable<TafsilLevelBusiness> source, List<WebTafsilLevel> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business-to-business clone. This is the only overload here that also copies IsChecked,
        /// so a copy made this way keeps both Checked and IsChecked.
        /// </summary>
        public TafsilLevelBusiness Map(TafsilLevelBusiness source, TafsilLevelBusiness destination = null)
        {
            try
            {
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                destination = destination ?? new TafsilLevelBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Tbl = source.Tbl;
                destination.Description = source.Description;
                destination.CodeMin = source.CodeMin;
                destination.CodeMax = source.CodeMax;
                destination.Status = source.Status;
                destination.MoeinGuid = source.MoeinGuid;
                destination.MoeinSellGuid = source.MoeinSellGuid;
                destination.MoeinBuyGuid = source.MoeinBuyGuid;
                destination.MoeinBackSellGuid = source.MoeinBackSellGuid;
                destination.MoeinBackBuyGuid = source.MoeinBackBuyGuid;
                destination.MoeinReceptionGuid = source.MoeinReceptionGuid;
                destination.MoeinPardakhtGuid = source.MoeinPardakhtGuid;
                destination.MoeinAmaniMaNazdDigaranGuid = source.MoeinAmaniMaNazdDigaranGuid;
                destination.MoeinAmaniDigaranNazdMaGuid = source.MoeinAmaniDigaranNazdMaGuid;

                destination.Checked = source.Checked;

                destination.IsChecked = source.IsChecked;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        public List<TafsilLevelBusiness> MapList(IEnumerable<TafsilLevelBusiness> source, List<TafsilLevelBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web to business: copies the same properties as the business-to-web overload. IsChecked
        /// is not assigned, so a reused destination keeps its own IsChecked and a new one keeps the
        /// type's default.
        /// </summary>
        public TafsilLevelBusiness Map(WebTafsilLevel source, TafsilLevelBusiness destination = null)
        {
            try
            {
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                destination = destination ?? new TafsilLevelBusiness();

                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Name = source.Name;
                destination.Tbl = source.Tbl;
                destination.Description = source.Description;
                destination.CodeMin = source.CodeMin;
                destination.CodeMax = source.CodeMax;
                destination.Status = source.Status;
                destination.MoeinGuid = source.MoeinGuid;
                destination.MoeinSellGuid = source.MoeinSellGuid;
                destination.MoeinBuyGuid = source.MoeinBuyGuid;
                destination.MoeinBackSellGuid = source.MoeinBackSellGuid;
                destination.MoeinBackBuyGuid = source.MoeinBackBuyGuid;
                destination.MoeinReceptionGuid = source.MoeinReceptionGuid;
                destination.MoeinPardakhtGuid = source.MoeinPardakhtGuid;
                destination.MoeinAmaniMaNazdDigaranGuid = source.MoeinAmaniMaNazdDigaranGuid;
                destination.MoeinAmaniDigaranNazdMaGuid = source.MoeinAmaniDigaranNazdMaGuid;

                destination.Checked = source.Checked;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// Web-to-business list form. Each element goes through the Map overload above.
        /// </summary>
        public List<TafsilLevelBusiness> MapList(IEnumerable<WebTafsilLevel> source, List<TafsilLevelBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
