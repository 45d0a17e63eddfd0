/*
 * Copies accounting turnover records field by field between three shapes: the business record, the
 * web record and the parsed packet record. One stateless mapper serves four source-to-destination
 * pairs. Every single-item Map follows the same path: a null source yields null; otherwise the
 * caller's destination is filled in place or a new one is created, each field is assigned, and the
 * destination is returned. Any exception during copying is logged through WebErrorLog and
 * swallowed, so callers get back a possibly partly filled object instead of an error. Each MapList
 * overload passes its sequence, this mapper and the optional target list on to
 * MapperUtilities.MapList.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Entities.Accounting;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// Implementing four IItemMapper interfaces lets one object be handed out for any of these
    /// pairs: business to web, business to business, web to business, and packet to business. No
    /// pair produces a packet record, so conversion back to the packet shape has to happen
    /// elsewhere. Because the overloads differ only by parameter types, a call with a null literal
    /// source needs a cast to pick one.
    /// </summary>
    public class GardeshHesabMapper : IItemMapper<GardeshHesabBusiness, WebGardeshHesab>, IItemMapper<GardeshHesabBusiness, GardeshHesabBusiness>, IItemMapper<WebGardeshHesab, GardeshHesabBusiness>, IItemMapper<PacketParser.Entities.Accounting.GardeshHesab, GardeshHesabBusiness>
    {
        /// <summary>
        /// Created once when the type is initialized, and the private setter stops other code from
        /// swapping it out. The constructor is still public, but the class keeps no instance
        /// fields, so any separate instance behaves exactly like this one.
        /// </summary>
        public static GardeshHesabMapper Instance { get; private set; } = new GardeshHesabMapper();
        /// <summary>
        /// Converts a business record to its web form. Passing an existing WebGardeshHesab
        /// overwrites its fields in place. Its tafsil list is replaced by a newly built list rather
        /// than cleared or reused, so references held to the old list no longer track the record.
        /// </summary>
        public WebGardeshHesab Map(GardeshHesabBusiness source, WebGardeshHesab destination = null)
        {
            try
            {
                // A null source returns null even when a destination was passed in. The passed
                // object is not modified, so a caller who ignores the return value still holds its
                // previous contents. The same rule holds in all four Map overloads.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // When a destination is given, the returned object is that same instance. For
                // example, Map(b, w) returns w itself, so callers may keep using their own
                // reference after the call.
                destination = destination ?? new WebGardeshHesab();

                destination.Date = source.Date;
                destination.DateSh = source.DateSh;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;

                // The detail-account lines are mapped into a fresh list by a new GardeshTafsil, which
                // is its own mapper. The web record therefore never holds the business record's own
                // list object.
                destination.LstTafsiliItems = new GardeshTafsil().MapList(source?.LstTafsiliItems, new List<GardeshTafsil>());

                destination.IsFactor = source.IsFactor;
                destination.AutoDescriptionShort = source.AutoDescriptionShort;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.Sood = source.Sood;
                destination.Ischecked = source.Ischecked;
                destination.DiscountPercent = source.DiscountPercent;
                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.depId = source.depId;
                destination.PrdInfo = source.PrdInfo;
                destination.ServiceInfo = source.ServiceInfo;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.Rem = source.Rem;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.UserName = source.UserName;
                destination.RemForDisplay = source.RemForDisplay;
                destination.CreditForDisplay = source.CreditForDisplay;
                destination.DebitForDisplay = source.DebitForDisplay;
                destination.PriceForDisplay = source.PriceForDisplay;
                destination.DescForDisplay = source.DescForDisplay;
                destination.vahedForDisplay = source.vahedForDisplay;
                destination.RowSumForDisplay = source.RowSumForDisplay;
                destination.Tashkhis = source.Tashkhis;
                destination.TafsilItemName = source.TafsilItemName;
                // Guid and Modified are copied as they are, so the web record carries the same
                // identity and modification value as its business source. Nothing in this mapper
                // compares, generates or updates them.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // The empty second argument supplies no extra context text for the log. Because
                // the exception is swallowed, fields after the failing assignment keep their
                // previous or default values. For example, if building the tafsil list threw, Date
                // through AsType would already be set, but IsFactor and everything after it would
                // not.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            // This line is reached both on success and after a logged failure. A non-null result
            // therefore shows only that the source was non-null, not that every field was copied.
            return destination;
        }

        /// <summary>
        /// Forwards the sequence, this mapper and the optional destination list unchanged to the
        /// shared list helper. Null or empty input is handled by that helper, not here.
        /// </summary>
        public List<WebGardeshHesab> MapList(IEnumerable<GardeshHesabBusiness> source, List<WebGardeshHesab> destination = null)
        {
            return MapperUtilities.MapList<GardeshHesabBusiness, WebGardeshHesab>(source, this, destination);
        }
        /// <summary>
        /// Copies one business record onto another of the same type. Values are assigned, never
        /// cloned, so any reference-typed field ends up shared by both records.
        /// </summary>
        public GardeshHesabBusiness Map(GardeshHesabBusiness source, GardeshHesabBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new GardeshHesabBusiness();

                destination.Date = source.Date;
                destination.DateSh = source.DateSh;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                // This assigns the same list object, so adding or removing tafsil lines through
                // either record afterwards is seen by both. Records that must stay independent
                // need their own list.
                destination.LstTafsiliItems = source.LstTafsiliItems;
                destination.IsFactor = source.IsFactor;
                destination.AutoDescriptionShort = source.AutoDescriptionShort;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.Sood = source.Sood;
                destination.Ischecked = source.Ischecked;
                destination.DiscountPercent = source.DiscountPercent;
                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.depId = source.depId;
                destination.PrdInfo = source.PrdInfo;
                destination.ServiceInfo = source.ServiceInfo;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.Rem = source.Rem;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.UserName = source.UserName;
                destination.RemForDisplay = source.RemForDisplay;
                destination.CreditForDisplay = source.CreditForDisplay;
                destination.DebitForDisplay = source.DebitForDisplay;
                destination.DiscountForDisplay = source.DiscountForDisplay;
                destination.PriceForDisplay = source.PriceForDisplay;
                destination.DescForDisplay = source.DescForDisplay;
                destination.vahedForDisplay = source.vahedForDisplay;
                destination.RowSumForDisplay = source.RowSumForDisplay;
                destination.Tashkhis = source.Tashkhis;
                destination.TafsilItemName = source.TafsilItemName;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // This is the same log-and-continue handling as the web conversion. When an
                // existing target was passed, a failure leaves it mixed: new values up to the
                // failing field and its earlier values after it.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            return destination;
        }

        /// <summary>
        /// Business-to-business list overload. Each item goes through the shallow copy above, so
        /// list contents are shared between source and result items.
        /// </summary>
        public List<GardeshHesabBusiness> MapList(IEnumerable<GardeshHesabBusiness> source, List<GardeshHesabBusiness> destination = null)
        {
            return MapperUtilities.MapList<GardeshHesabBusiness, GardeshHesabBusiness>(source, this, destination);
        }
        /// <summary>
        /// Turns a web record back into the business form. Apart from the tafsil list container, it
        /// uses the same direct assignments as the business-to-business copy.
        /// </summary>
        public GardeshHesabBusiness Map(WebGardeshHesab source, GardeshHesabBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new GardeshHesabBusiness();

                destination.Date = source.Date;
                destination.DateSh = source.DateSh;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                // ToList builds a new list holding the same element objects. Adding, removing or
                // reordering lines on one side does not affect the other, but editing an element
                // does. A null list stays null through the null-conditional instead of throwing.
                destination.LstTafsiliItems = source.LstTafsiliItems?.ToList();
                destination.IsFactor = source.IsFactor;
                destination.AutoDescriptionShort = source.AutoDescriptionShort;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.Sood = source.Sood;
                destination.Ischecked = source.Ischecked;
                destination.DiscountPercent = source.DiscountPercent;
                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.depId = source.depId;
                destination.PrdInfo = source.PrdInfo;
                destination.ServiceInfo = source.ServiceInfo;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.Rem = source.Rem;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.UserName = source.UserName;
                destination.RemForDisplay = source.RemForDisplay;
                destination.CreditForDisplay = source.CreditForDisplay;
                destination.DebitForDisplay = source.DebitForDisplay;
                destination.DiscountForDisplay = source.DiscountForDisplay;
                destination.PriceForDisplay = source.PriceForDisplay;
                destination.DescForDisplay = source.DescForDisplay;
                destination.vahedForDisplay = source.vahedForDisplay;
                destination.RowSumForDisplay = source.RowSumForDisplay;
                destination.Tashkhis = source.Tashkhis;
                destination.TafsilItemName = source.TafsilItemName;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // A failure here leaves the business target partly overwritten, and the caller
                // receives it without any sign of the error except the log entry.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            return destination;
        }

        /// <summary>
        /// Web-to-business list overload, forwarded to the shared helper with this mapper.
        /// </summary>
        public List<GardeshHesabBusiness> MapList(IEnumerable<WebGardeshHesab> source, List<GardeshHesabBusiness> destination = null)
        {
            return MapperUtilities.MapList<WebGardeshHesab, GardeshHesabBusiness>(source, this, destination);
        }
        /// <summary>
        /// Builds a business record from the parsed packet record. This is the only one of the four
        /// directions that also copies RemTashkhisForDisplay and Tafsil. A business record built
        /// any other way keeps those two at whatever value it already had.
        /// </summary>
        public GardeshHesabBusiness Map(PacketParser.Entities.Accounting.GardeshHesab source, GardeshHesabBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new GardeshHesabBusiness();

                destination.Date = source.Date;
                destination.DateSh = source.DateSh;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                // The packet record's list is assigned directly, so the business record and the
                // packet share one list. This differs from the web direction, which copies the
                // list with ToList.
                destination.LstTafsiliItems = source.LstTafsiliItems;
                destination.IsFactor = source.IsFactor;
                destination.AutoDescriptionShort = source.AutoDescriptionShort;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.Sood = source.Sood;
                destination.Ischecked = source.Ischecked;
                destination.DiscountPercent = source.DiscountPercent;
                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.depId = source.depId;
                destination.PrdInfo = source.PrdInfo;
                destination.ServiceInfo = source.ServiceInfo;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.Rem = source.Rem;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.UserName = source.UserName;
                destination.RemForDisplay = source.RemForDisplay;
                destination.RemTashkhisForDisplay = source.RemTashkhisForDisplay;
                destination.CreditForDisplay = source.CreditForDisplay;
                destination.DebitForDisplay = source.DebitForDisplay;
                destination.DiscountForDisplay = source.DiscountForDisplay;
                destination.PriceForDisplay = source.PriceForDisplay;
                destination.DescForDisplay = source.DescForDisplay;
                destination.vahedForDisplay = source.vahedForDisplay;
                destination.RowSumForDisplay = source.RowSumForDisplay;
                destination.Tashkhis = source.Tashkhis;
                destination.Tafsil = source.Tafsil;
                destination.TafsilItemName = source.TafsilItemName;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (Exception ex)
            {
                // The parsed packet is left unchanged whether or not copying fails. Only the
                // business target can end up partly filled.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
            }

            return destination;
        }

        /// <summary>
        /// Packet-to-business list overload, forwarded with this mapper. Each resulting item shares
        /// its tafsil list with the corresponding packet item.
        /// </summary>
        public List<GardeshHesabBusiness> MapList(IEnumerable<PacketParser.Entities.Accounting.GardeshHesab> source, List<GardeshHesabBusiness> destination = null)
        {
            return MapperUtilities.MapList<PacketParser.Entities.Accounting.GardeshHesab, GardeshHesabBusiness>(source, this, destination);
        }
    }
}
