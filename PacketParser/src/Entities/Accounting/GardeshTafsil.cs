/*
 * Holds one detail row of the kind IDalTurnover.Get returns, with computed display strings and
 * lazy product and tafsil-name lookups through the optional DalTurnover property. EnAsType folds
 * the raw short AsType code into a Document value, which GardeshHesab uses to group rows. Map
 * copies every property from one instance to another, and MapList applies it to a sequence through
 * MapperUtilities. Computed properties have empty setters, so assigning them, as Map does, has no
 * effect.
 */
using Newtonsoft.Json;
using PacketParser.DalInterfaces;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PacketParser.Entities.Accounting
{
    public class GardeshTafsil : IGardeshTafsil, IHasGuid, IItemMapper<GardeshTafsil, GardeshTafsil>
    {
        public GardeshTafsil()
        {
        }
        /// <summary>
        /// Only this constructor sets DalTurnover; without a DAL, PrdInfo returns null and
        /// TafsilItemName returns an empty string.
        /// </summary>
        public GardeshTafsil(IDalTurnover dalTurnover)
        {
            DalTurnover = dalTurnover;
        }
        /// <summary>
        /// Excluded from JSON and XML, so a deserialized instance has no DAL until one is assigned.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public IDalTurnover DalTurnover { get; set; }
        private IProduct _PrdInfo;
        public DateTime Date { get; set; }
        public string DateSh { get { return Calendar.MiladiToCalture(Date); } set { } }
        public Guid DepotGuid { get; set; }
        public string Description { get; set; }
        public Guid AsGuid { get; set; }
        public short AsType { get; set; }
        public Document EnAsType { get {
                PerfMonitor perfMonitor = new PerfMonitor();
                try
                {
                    short MyDocument = AsType;
                    // Codes above 99 keep their first two digits, so 125 becomes 12. A result from
                    // 91 to 99 then keeps only the second digit of the original code, so 95
                    // becomes 5 and 950 becomes 5. Lower and negative codes are cast unchanged.
                    if (AsType > 99)// دلیل All renovation
                        MyDocument = short.Parse(AsType.ToString().Substring(0, 2));
                    if (MyDocument > 90)//دلیل صورت فاکتور ها ی توکن 90-99
                        MyDocument = short.Parse(AsType.ToString().Substring(1, 1));
                    return (Document)MyDocument;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // Any exception is logged and rethrown, so callers still see it.
                    throw;
                } finally { perfMonitor.Dispose(); }
            }
            set { } }
        public DocumentDet AsTypeEnum { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public int SanadNO { get; set; }
        public int SanadSt { get; set; }
        public string Serial { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// Gives a percentage rounded to a whole number: Price 500, QT 2 and Discount 150 give 100
        /// * 150 / 1000 = 15. The base of Price times QT is rounded first with Math.Round's default
        /// banker's rounding, and a base of zero or less gives 0.
        /// </summary>
        public float DiscountPercent { get { decimal discountTemp = Math.Round(Price * (decimal)QT, 0);
                                            if (discountTemp <= 0)
                                                return 0;
                                            return (float)Math.Round(100 * Discount / discountTemp, 0); } set { } }
        public int Id2 { get; set; }
        public float QT { get; set; }
        public float QT2 { get; set; }
        public decimal Bazaryab { get; set; }
        public Guid VGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public Guid TypeGuid { get; set; }
        public string SanadDesc { get; set; }
        public DateTime DateMoaser { get; set; }
        public string DateMoaserSh { get { return Calendar.MiladiToCalture(DateMoaser);
            } set { } }
        public decimal Rem { get; set; }
        public Guid DecimalGuid { get; set; }
        public string RowDesc { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid KolGuid { get; set; }
        public Guid UGuid { get; set; }

        /// <summary>
        /// Three literals chosen by the sign of Rem; unlike GardeshHesab, it uses Rem rather than
        /// Credit minus Debit.
        /// </summary>
        public string Tashkhis { get { return Rem < 0 ? "بد" : Rem > 0 ? "بس" : "بی حساب"; } set { } }

        /// <summary>
        /// Each new instance gets a fresh Guid; Map overwrites it with the source's.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        public DateTime Modified { get; set; }
        public bool IsChecked { get; set; }

        public decimal Sood { get; set; }
        public short DepId { get; set; }
        private string _TafsilItemName = "";

        [JsonIgnore]
        [XmlIgnore]
        public IProduct PrdInfo {
            get {
            // The product is cached only when the lookup returns one; with no DAL or no product,
            // the lookup runs again on every read.
            if (_PrdInfo == null && PrdGuid != Guid.Empty)
                _PrdInfo = DalTurnover?.GetProduct(DepId,PrdGuid);
            return _PrdInfo;
            }
            set {
            
                _PrdInfo = value;
            
            }
        }
        public string TafsilItemName {
            get {
                // The name is fetched again while it is empty and TafsilGuid is set. A missing DAL
                // or tafsil stores an empty string, so the next read tries again.
                if (string.IsNullOrEmpty(_TafsilItemName) 
                && TafsilGuid != Guid.Empty)
                    _TafsilItemName = DalTurnover?.GetTafsil(DepId, TafsilGuid)?.Name ?? "";
                return _TafsilItemName;
            } set {
                _TafsilItemName = value;
            }
        }
        public Guid TafsilGuid { get; set; }

        public string RowSumForDisplay { get { return Math.Abs(Credit - Debit).ToString("N0"); } set { } }
        public string vahedForDisplay { get { return ((IProductCompact)PrdInfo)?.VahedName ?? ""; } set { } }
        public string DescForDisplay {
            get {
                PerfMonitor perfMonitor = new PerfMonitor();
                try
                {
                    // Shows the product text first, then a fixed text when EnAsType is 0, else
                    // RowDesc or an empty string. An exception from EnAsType or the lookup is
                    // logged and yields null.
                    if (PrdInfo != null)
                    {
                        string prdName = PrdInfo.Name ?? "";
                        string prdCode = PrdInfo.Code.ToString() ?? "";
                        return " ( " + prdName + " - " + prdCode + " ) " + RowDesc;
                    }
                    if (EnAsType == 0)
                        return "مانده از قبل (-)";
                    return RowDesc ?? "";
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
                finally { perfMonitor.Dispose(); }
            }
            set { }
        }
        public string CreditForDisplay { get { return Credit.ToString("N0"); } set { } }
        public string DebitForDisplay { get { return Debit.ToString("N0"); } set { } }
        public string DiscountForDisplay { get { return Discount.ToString("N0"); } set { } }
        public string PriceForDisplay { get { return Price.ToString("N0"); } set { } }
        /// <summary>
        /// Absolute Rem grouped with no decimals; unlike GardeshHesab, a zero balance shows as 0.
        /// </summary>
        public string RemForDisplay { get { decimal x = Rem; if (x < 0) x *= -1; return x.ToString("N0"); } set { } }

        public GardeshTafsil Map(GardeshTafsil source, GardeshTafsil destination = null)
        {
            try
            {
                // A null source gives null even when a destination instance was passed in, and
                // that instance is left untouched.
                if (source == null)
                {
                    destination = null;

                    return destination;
                }

                // A new destination gets no DalTurnover, because Map does not copy it, so its own
                // lazy lookups find nothing; the name copied below still keeps its value.
                destination = destination ?? new GardeshTafsil();

                destination.Date = source.Date;
                // DateSh and the other computed properties have empty setters, so these
                // assignments do nothing. Reading them on the source still runs their getters,
                // including the DAL lookups in DescForDisplay, vahedForDisplay and TafsilItemName.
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
                destination.DiscountPercent = source.DiscountPercent;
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
                destination.MoeinGuid = source.MoeinGuid;
                destination.KolGuid = source.KolGuid;
                destination.UGuid = source.UGuid;
                destination.Tashkhis = source.Tashkhis;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.IsChecked = source.IsChecked;
                destination.Sood = source.Sood;
                destination.DepId = source.DepId;
                // The private field is copied first and then overwritten through the source
                // getter, which may have just fetched the name.
                destination._TafsilItemName = source._TafsilItemName;
                destination.TafsilItemName = source.TafsilItemName;
                destination.TafsilGuid = source.TafsilGuid;
                destination.RowSumForDisplay = source.RowSumForDisplay;
                destination.vahedForDisplay = source.vahedForDisplay;
                destination.DescForDisplay = source.DescForDisplay;
                destination.CreditForDisplay = source.CreditForDisplay;
                destination.DebitForDisplay = source.DebitForDisplay;
                destination.DiscountForDisplay = source.DiscountForDisplay;
                destination.PriceForDisplay = source.PriceForDisplay;
                destination.RemForDisplay = source.RemForDisplay;
            }
            catch (Exception ex)
            {
                // On an exception, the partly filled destination is still returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        public List<GardeshTafsil> MapList(IEnumerable<GardeshTafsil> source, List<GardeshTafsil> destination = null)
        {
            // Passes this instance as the per-item mapper; Map reads only its arguments, not this
            // instance's fields.
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
