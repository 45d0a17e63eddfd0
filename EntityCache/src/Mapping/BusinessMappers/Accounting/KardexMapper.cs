/*
 * Copies kardex rows field by field between the business type KardexBusiness and the web type
 * WebKardex, and from one KardexBusiness to another. Each Map overload fills a destination the
 * caller passes in, or creates a new one, and returns it. A null source gives null, and an
 * exception is logged through WebErrorLog while the destination is still returned as far as it was
 * filled. The MapList overloads hand a whole sequence, together with this mapper, to
 * MapperUtilities.MapList. Only the Business-to-Business copy also carries Modified and IsChecked.
 */
using System;
using System.Collections.Generic;
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// Two of the three pairings take KardexBusiness as their source. A call such as Map(k) with no
    /// destination therefore matches both Map(KardexBusiness, WebKardex) and Map(KardexBusiness,
    /// KardexBusiness) and does not compile. Callers pass a typed destination or a cast null such
    /// as (WebKardex)null.
    /// </summary>
    public class KardexMapper : IItemMapper<KardexBusiness, WebKardex>, IItemMapper<KardexBusiness, KardexBusiness>, IItemMapper<WebKardex, KardexBusiness>
    {
        /// <summary>
        /// A single instance is created when the type is initialized. The class has no fields, so
        /// calls share no state through it and each works only on its arguments.
        /// </summary>
        public static KardexMapper Instance { get; private set; } = new KardexMapper();

        /// <summary>
        /// Produces the web form of a business row by copying 30 fields. Modified and IsChecked,
        /// which the Business-to-Business copy carries, are not copied here.
        /// </summary>
        public WebKardex Map(KardexBusiness source, WebKardex destination = null)
        {
            try
            {
                // A null source yields null even when a destination was supplied. That object is
                // left as it was, so Map(null, w) returns null and w keeps all its values.
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied destination is overwritten in place and the same reference comes
                // back. A new WebKardex is allocated only when none is given.
                destination = destination != null ? destination : new WebKardex();

                destination.ProductGuid = source.ProductGuid;
                destination.DepotGuid = source.DepotGuid;
                destination.DateM = source.DateM;
                destination.Discount = source.Discount;
                destination.Fare = source.Fare;
                destination.VisitorPrice = source.VisitorPrice;
                destination.Tax = source.Tax;
                destination.SanadGuid = source.SanadGuid;
                destination.SanadType = source.SanadType;
                destination.DetailGuid = source.DetailGuid;
                destination.VorodQT = source.VorodQT;
                destination.KhorojQT = source.KhorojQT;
                destination.UnitPrice = source.UnitPrice;
                destination.RemQT = source.RemQT;
                destination.UnitSood = source.UnitSood;
                destination.TotalSood = source.TotalSood;
                destination.RowSood = source.RowSood;
                destination.RemUnitPrice = source.RemUnitPrice;
                destination.RowSum = source.RowSum;
                destination.RemTotalPrice = source.RemTotalPrice;
                destination.HType = source.HType;
                destination.UGuid = source.UGuid;
                destination.Description = source.Description;
                destination.RDescription = source.RDescription;
                destination.ID2 = source.ID2;
                destination.TotalHazine = source.TotalHazine;
                destination.Serial = source.Serial;
                destination.Avarez = source.Avarez;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
            }
            catch (Exception exc)
            {
                // Exceptions are logged rather than rethrown, and the assignments run in order.
                // If, say, the fifth assignment throws, the first four fields already hold the
                // source's values, the rest keep their earlier ones, and that destination is
                // returned.
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }
        
        /// <summary>
        /// Copies one business row onto another. This is the only overload here that also copies
        /// Modified and IsChecked, 32 fields in all.
        /// </summary>
        public KardexBusiness Map(KardexBusiness source,KardexBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                // Passing the same object as source and destination copies each field onto itself
                // and returns that object unchanged.
                destination = destination != null ? destination : new KardexBusiness();

                destination.Modified = source.Modified;
                destination.ProductGuid = source.ProductGuid;
                destination.DepotGuid = source.DepotGuid;
                destination.DateM = source.DateM;
                destination.Discount = source.Discount;
                destination.Fare = source.Fare;
                destination.VisitorPrice = source.VisitorPrice;
                destination.Tax = source.Tax;
                destination.SanadGuid = source.SanadGuid;
                destination.SanadType = source.SanadType;
                destination.DetailGuid = source.DetailGuid;
                destination.VorodQT = source.VorodQT;
                destination.KhorojQT = source.KhorojQT;
                destination.UnitPrice = source.UnitPrice;
                destination.RemQT = source.RemQT;
                destination.UnitSood = source.UnitSood;
                destination.TotalSood = source.TotalSood;
                destination.RowSood = source.RowSood;
                destination.RemUnitPrice = source.RemUnitPrice;
                destination.RowSum = source.RowSum;
                destination.RemTotalPrice = source.RemTotalPrice;
                destination.HType = source.HType;
                destination.UGuid = source.UGuid;
                destination.Description = source.Description;
                destination.RDescription = source.RDescription;
                destination.ID2 = source.ID2;
                destination.TotalHazine = source.TotalHazine;
                destination.Serial = source.Serial;
                destination.Avarez = source.Avarez;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.IsChecked = source.IsChecked;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }
        
        /// <summary>
        /// Brings a web row back into business form with the same 30 fields as the outgoing copy.
        /// Modified and IsChecked are not written, so a new KardexBusiness keeps their defaults and
        /// a supplied one keeps its current values.
        /// </summary>
        public KardexBusiness Map(WebKardex source, KardexBusiness destination = null)
        {
            try
            {
                if (source is null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination != null ? destination : new KardexBusiness();

                destination.ProductGuid = source.ProductGuid;
                destination.DepotGuid = source.DepotGuid;
                destination.DateM = source.DateM;
                destination.Discount = source.Discount;
                destination.Fare = source.Fare;
                destination.VisitorPrice = source.VisitorPrice;
                destination.Tax = source.Tax;
                destination.SanadGuid = source.SanadGuid;
                destination.SanadType = source.SanadType;
                destination.DetailGuid = source.DetailGuid;
                destination.VorodQT = source.VorodQT;
                destination.KhorojQT = source.KhorojQT;
                destination.UnitPrice = source.UnitPrice;
                destination.RemQT = source.RemQT;
                destination.UnitSood = source.UnitSood;
                destination.TotalSood = source.TotalSood;
                destination.RowSood = source.RowSood;
                destination.RemUnitPrice = source.RemUnitPrice;
                destination.RowSum = source.RowSum;
                destination.RemTotalPrice = source.RemTotalPrice;
                destination.HType = source.HType;
                destination.UGuid = source.UGuid;
                destination.Description = source.Description;
                destination.RDescription = source.RDescription;
                destination.ID2 = source.ID2;
                destination.TotalHazine = source.TotalHazine;
                destination.Serial = source.Serial;
                destination.Avarez = source.Avarez;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }

            return destination;
        }

        /// <summary>
        /// Passes the sequence, this mapper and the optional target list to
        /// MapperUtilities.MapList. The element types of source and destination decide which
        /// pairing applies.
        /// </summary>
        public List<WebKardex> MapList(IEnumerable<KardexBusiness> source, List<WebKardex> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// This overload shares its source type with the one above, so the call resolves only when
        /// the destination list is given with its type.
        /// </summary>
        public List<KardexBusiness> MapList(IEnumerable<KardexBusiness> source, List<KardexBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        public List<KardexBusiness> MapList(IEnumerable<WebKardex> source, List<KardexBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
