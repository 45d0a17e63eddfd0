/*
 * Copies records property by property between three shapes of the same row: the business type
 * GardeshTafsilBusiness, the web type WebGardeshTafsili and the packet entity
 * PacketParser.Entities.Accounting.GardeshTafsil. Each single-item Map either fills a destination
 * the caller supplies or creates a new one, and returns null for a null source. It logs, rather
 * than rethrows, any exception raised while copying. Each MapList overload hands its sequence to
 * MapperUtilities.MapList and passes this mapper as the converter for its elements. The three
 * conversions that touch the packet entity carry fewer properties than the others, so values do
 * not survive a trip through it unchanged.
 */
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// Implements six one-way IItemMapper contracts on one type. The Map and MapList overloads
    /// differ only in their parameter types, so the static types of source and destination choose
    /// the direction. The class declares no fields, so the shared Instance keeps no state between
    /// calls, and every method works only on its arguments.
    /// </summary>
    public class GardeshTafsilMapper :
        IItemMapper<GardeshTafsilBusiness, WebGardeshTafsili>,
        IItemMapper<GardeshTafsilBusiness, GardeshTafsilBusiness>,
        IItemMapper<WebGardeshTafsili, GardeshTafsilBusiness>,
        IItemMapper<PacketParser.Entities.Accounting.GardeshTafsil, GardeshTafsilBusiness>,
        IItemMapper<GardeshTafsilBusiness, PacketParser.Entities.Accounting.GardeshTafsil>,
        IItemMapper<WebGardeshTafsili, PacketParser.Entities.Accounting.GardeshTafsil>
    {
        /// <summary>
        /// The shared instance is created once when the type initializes. Because the setter is
        /// private, only this class could replace it, and none of the code here does.
        /// </summary>
        public static GardeshTafsilMapper Instance { get; private set; } = new GardeshTafsilMapper();
        
        /// <summary>
        /// Business to web: copies all forty-one properties onto destination, including Date,
        /// DateSh, Tashkhis and the *ForDisplay values, and returns that same object. A caller who
        /// passes its own WebGardeshTafsili gets that reference back with its fields overwritten.
        /// </summary>
        public WebGardeshTafsili Map(GardeshTafsilBusiness source, WebGardeshTafsili destination = null)
        {
            try
            {
                // A null source yields null even when a destination was supplied. The supplied
                // object is then left untouched, so callers must use the return value rather than
                // assume their destination was filled.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A new object is created only when no destination is given. An existing
                // destination is updated in place, so anything else holding a reference to it sees
                // the new values.
                if (destination == null)
                    destination = new WebGardeshTafsili();

                // Each property is assigned straight across in a fixed order, with no arithmetic
                // or formatting, so the web object carries exactly the values the business object
                // held.
                destination.Date = source.Date;
                destination.DateSh = source.DateSh;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                destination.EnAsType = source.EnAsType;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.Rem = source.Rem;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.Tashkhis = source.Tashkhis;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DescForDisplay = source.DescForDisplay;
                destination.CreditForDisplay = source.CreditForDisplay;
                destination.DebitForDisplay = source.DebitForDisplay;
                destination.DiscountForDisplay = source.DiscountForDisplay;
                destination.PriceForDisplay = source.PriceForDisplay;
                destination.RemForDisplay = source.RemForDisplay;
            }
            catch (System.Exception ex)
            {
                // Exceptions from any property read or write are logged and swallowed, and the
                // method still returns destination as it stands. For example, if the Serial
                // assignment threw, Date through SanadSt would hold new values, while Serial
                // onward would keep their old ones (or constructor defaults on a new object).
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Passes this as the element mapper. Because the class implements several IItemMapper
        /// interfaces, the element types of source and destination decide which one applies; here
        /// that is GardeshTafsilBusiness to WebGardeshTafsili.
        /// </summary>
        public List<WebGardeshTafsili> MapList(IEnumerable<GardeshTafsilBusiness> source, List<WebGardeshTafsili> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business to business: copies the same forty-one properties into another
        /// GardeshTafsilBusiness. It gives a separate instance with the same values when
        /// destination is null, or refreshes an existing instance from source.
        /// </summary>
        public GardeshTafsilBusiness Map(GardeshTafsilBusiness source, GardeshTafsilBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                    destination = new GardeshTafsilBusiness();

                destination.Date = source.Date;
                destination.DateSh = source.DateSh;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                destination.EnAsType = source.EnAsType;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.Rem = source.Rem;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.Tashkhis = source.Tashkhis;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DescForDisplay = source.DescForDisplay;
                destination.CreditForDisplay = source.CreditForDisplay;
                destination.DebitForDisplay = source.DebitForDisplay;
                destination.DiscountForDisplay = source.DiscountForDisplay;
                destination.PriceForDisplay = source.PriceForDisplay;
                destination.RemForDisplay = source.RemForDisplay;
            }
            catch (System.Exception ex)
            {
                // As in the other overloads, a failure part way through leaves a mix of new and
                // old values in the returned object.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the business-to-business copy, with each element converted by the Map
        /// overload above.
        /// </summary>
        public List<GardeshTafsilBusiness> MapList(IEnumerable<GardeshTafsilBusiness> source, List<GardeshTafsilBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web to business: the mirror of the first Map, copying all forty-one properties. A
        /// business object mapped to web and back therefore keeps every value these two methods
        /// carry.
        /// </summary>
        public GardeshTafsilBusiness Map(WebGardeshTafsili source, GardeshTafsilBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                    destination = new GardeshTafsilBusiness();

                destination.Date = source.Date;
                destination.DateSh = source.DateSh;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                destination.EnAsType = source.EnAsType;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.Rem = source.Rem;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.Tashkhis = source.Tashkhis;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.DescForDisplay = source.DescForDisplay;
                destination.CreditForDisplay = source.CreditForDisplay;
                destination.DebitForDisplay = source.DebitForDisplay;
                destination.DiscountForDisplay = source.DiscountForDisplay;
                destination.PriceForDisplay = source.PriceForDisplay;
                destination.RemForDisplay = source.RemForDisplay;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the web-to-business conversion.
        /// </summary>
        public List<GardeshTafsilBusiness> MapList(IEnumerable<WebGardeshTafsili> source, List<GardeshTafsilBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Packet entity to business: copies thirty-three properties and leaves DateSh, Tashkhis
        /// and the six *ForDisplay properties unassigned. On a supplied destination those
        /// properties keep their earlier values; on a new one they keep whatever
        /// GardeshTafsilBusiness sets when it is constructed.
        /// </summary>
        public GardeshTafsilBusiness Map(PacketParser.Entities.Accounting.GardeshTafsil source, GardeshTafsilBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                    destination = new GardeshTafsilBusiness();

                // Only Date is taken from the packet entity; DateSh is not set here, so it can
                // disagree with Date on a reused destination.
                destination.Date = source.Date;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                destination.EnAsType = source.EnAsType;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.Rem = source.Rem;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                // Guid and Modified are copied last. If an earlier assignment throws, a reused
                // destination keeps its previous Guid and Modified next to partly new field
                // values.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the packet-to-business conversion.
        /// </summary>
        public List<GardeshTafsilBusiness> MapList(IEnumerable<PacketParser.Entities.Accounting.GardeshTafsil> source, List<GardeshTafsilBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Business to packet entity: carries the same thirty-three properties as the reverse
        /// direction. DateSh, Tashkhis and the display properties of the business object never
        /// reach the packet entity, so mapping business to packet and back loses them.
        /// </summary>
        public PacketParser.Entities.Accounting.GardeshTafsil Map(GardeshTafsilBusiness source, PacketParser.Entities.Accounting.GardeshTafsil destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                    destination = new PacketParser.Entities.Accounting.GardeshTafsil();

                destination.Date = source.Date;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                destination.EnAsType = source.EnAsType;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.Rem = source.Rem;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the business-to-packet conversion.
        /// </summary>
        public List<PacketParser.Entities.Accounting.GardeshTafsil> MapList(IEnumerable<GardeshTafsilBusiness> source, List<PacketParser.Entities.Accounting.GardeshTafsil> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Web to packet entity directly, with no intermediate business object. It copies the same
        /// thirty-three properties as the business-to-packet overload, so this route and going
        /// through GardeshTafsilBusiness give the same packet values for a new destination.
        /// </summary>
        public PacketParser.Entities.Accounting.GardeshTafsil Map(WebGardeshTafsili source, PacketParser.Entities.Accounting.GardeshTafsil destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                if (destination == null)
                    destination = new PacketParser.Entities.Accounting.GardeshTafsil();

                destination.Date = source.Date;
                destination.DepotGuid = source.DepotGuid;
                destination.Description = source.Description;
                destination.AsGuid = source.AsGuid;
                destination.AsType = source.AsType;
                destination.EnAsType = source.EnAsType;
                destination.AsTypeEnum = source.AsTypeEnum;
                destination.Debit = source.Debit;
                destination.Credit = source.Credit;
                destination.SanadNO = source.SanadNO;
                destination.SanadSt = source.SanadSt;
                destination.Serial = source.Serial;
                destination.Price = source.Price;
                destination.Discount = source.Discount;
                destination.Id2 = source.Id2;
                destination.QT = source.QT;
                destination.QT2 = source.QT2;
                destination.Bazaryab = source.Bazaryab;
                destination.VGuid = source.VGuid;
                destination.PrdGuid = source.PrdGuid;
                destination.TypeGuid = source.TypeGuid;
                destination.SanadDesc = source.SanadDesc;
                destination.DateMoaser = source.DateMoaser;
                destination.DateMoaserSh = source.DateMoaserSh;
                destination.Rem = source.Rem;
                destination.DecimalGuid = source.DecimalGuid;
                destination.RowDesc = source.RowDesc;
                destination.TafsilGuid = source.TafsilGuid;
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (System.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// List form of the web-to-packet conversion, with each element handled by the direct Map
        /// above.
        /// </summary>
        public List<PacketParser.Entities.Accounting.GardeshTafsil> MapList(IEnumerable<WebGardeshTafsili> source, List<PacketParser.Entities.Accounting.GardeshTafsil> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
