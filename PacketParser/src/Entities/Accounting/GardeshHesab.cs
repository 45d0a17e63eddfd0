/*
 * Builds one display row per document out of detail rows. GetFromSanadDetail walks GardeshTafsil
 * rows in the given order, and AddItem merges consecutive rows that share a document type and
 * AsGuid into one GardeshHesab, summing their Debit and Credit. A running balance from each closed
 * group is passed to the next group through the private constructor, so each row's Rem is the
 * cumulative balance up to and including it. Product, tafsil and user name are fetched lazily
 * through the instance's IDalTurnover. Most string properties are computed for display, and their
 * empty setters discard assigned values.
 */
using Newtonsoft.Json;
using PacketParser.DalInterfaces;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace PacketParser.Entities.Accounting
{
    public class GardeshHesab : IGardeshHesab
    {
        /// <summary>
        /// Leaves _IDalTurnover null, so the lazy PrdInfo, Tafsil and UserName lookups need an
        /// instance built with a DAL.
        /// </summary>
        public GardeshHesab()
        {

        }
        public GardeshHesab(IDalTurnover iDalTurnover)
        {
            _IDalTurnover = iDalTurnover;
        }

        /// <summary>
        /// Starts a new group whose Rem begins from the carried balance; the readonly
        /// _remFromLastRecord can only be assigned in a constructor.
        /// </summary>
        private GardeshHesab(IDalTurnover iDalTurnover, decimal remaining)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
            
            _IDalTurnover = iDalTurnover;
            _remFromLastRecord = remaining;
            return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally { perfMonitor.Dispose(""); }
        }

        private int _sanadNo;
        private int _sanadSt;
        /// <summary>
        /// Opening balance that AddItem_ adds to Credit minus Debit; it is zero for instances made
        /// by the public constructors.
        /// </summary>
        private readonly decimal _remFromLastRecord;
        private IDalTurnover _IDalTurnover;
        /// <summary>
        /// Holds the detail rows merged into this group. The list is kept out of JSON and XML, but
        /// TafsiliItems re-exposes it as a compact JSON string.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public List<GardeshTafsil> LstTafsiliItems { get; set; } = new List<GardeshTafsil>();
        private IProduct _PrdInfo;
        private DateTime _Date = DateTime.Now;
        private string userName;
        public DateTime Date
        {
            get
            {
                // Out-of-range dates are corrected on read and written back to the field:
                // default(DateTime) becomes 2000-01-01, and anything after 2100 becomes the
                // current time.
                if (_Date < new DateTime(1900, 1, 1))
                    _Date = new DateTime(2000, 1, 1);
                else if (_Date > new DateTime(2100, 1, 1))
                    _Date = DateTime.Now;
                return _Date;
            }
            set
            {
                _Date = value;
            }
        }

        /// <summary>
        /// Converted from the clamped Date; the empty setter discards input.
        /// </summary>
        public string DateSh { get { return Calendar.MiladiToCalture(Date); } set { } }
        public Guid DepotGuid { get; set; }
        public string Description { get; set; }
        public Guid AsGuid { get; set; }
        public Document AsType { get; set; }


        public string TafsiliItems { get { return Json.ToStringJson(LstTafsiliItems, Newtonsoft.Json.Formatting.None); } set { } }
        /// <summary>
        /// True for SaleR and BuyF whatever the amounts, for SaleF only when Credit is positive,
        /// and for BuyR only when Debit is positive.
        /// </summary>
        public bool IsFactor
        {
            get
            {
                return (AsType == Document.SaleF && Credit > 0) 
                    || AsType == Document.SaleR
                    || (AsType == Document.BuyR && Debit > 0) 
                    || AsType == Document.BuyF;
            }
            set { }
        }
        public string AutoDescriptionShort
        {
            get
            {
                PerfMonitor perfMonitor = new PerfMonitor();
                string res=null;
                try
                {
                    // Three document types get fixed texts. All others combine the type's display
                    // name, Id2 in parentheses and SanadDesc. An exception is logged and yields
                    // null.
                    switch (AsType)
                    {
                        case Document.Eftetahie:
                            res= "انتقال اول دوره";
                            break;
                        case Document.Internal:
                            res= "انتقال بین بانکی";

                            break;
                        case Document.Monde:
                            res= "مانده از قبل";

                            break;
                        default:
                            res= Utilities.GetDisplay<Document>(AsType) + " ( " + Id2 + " ) " + SanadDesc;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                finally { perfMonitor.Dispose(); }
                return res;
            }
            set { }
        }
        public DocumentDet AsTypeEnum { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public int SanadNO { get; set; }
        public int SanadSt { get; set; }
        public string Serial { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        public decimal Sood { get; set; }
        public bool Ischecked { get; set; }
        public float DiscountPercent
        {
            get
            {
                // Returns a fraction, not a percentage: QT 2, Price 500 and Discount 100 give 100
                // / 1000 = 0.1. A product of QT and Price that is zero or less returns 0 instead
                // of dividing by it.
                if ((QT * (float)Price) <= 0)
                    return 0f;
                return (float)Discount / (QT * (float)Price);
            }
            set { }
        }
        public int Id2 { get; set; }
        public float QT { get; set; }
        public float QT2 { get; set; }
        public decimal Bazaryab { get; set; }
        public Guid VGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public Guid TypeGuid { get; set; }
        public string SanadDesc { get; set; }
        /// <summary>
        /// Department id passed to every DAL lookup; it is copied from the first row's DepId.
        /// </summary>
        public short depId { get; set; }

        [JsonIgnore]
        [XmlIgnore]
        public IProduct PrdInfo
        {
            get
            {
                // Loaded once through _IDalTurnover when PrdGuid is set, then cached; assigning a
                // value skips the lookup.
                if (_PrdInfo == null && PrdGuid != Guid.Empty)
                    _PrdInfo = _IDalTurnover.GetProduct(depId,PrdGuid);
                return _PrdInfo;
            }
            set
            {
                _PrdInfo = value;

            }
        }
        /// <summary>
        /// Never set inside this class; DescForDisplay uses it only when no product is found.
        /// </summary>
        public IService ServiceInfo { get; set; }
        private DateTime _DateMoaser = DateTime.Now;
        public DateTime DateMoaser
        {
            get
            {
                // Clamped the same way as Date.
                if (_DateMoaser < new DateTime(1900, 1, 1))
                    _DateMoaser = new DateTime(2000, 1, 1);
                else if (_DateMoaser > new DateTime(2100, 1, 1))
                    _DateMoaser = DateTime.Now;
                return _DateMoaser;
            }
            set
            {
                _DateMoaser = value;
            }
        }
        public string DateMoaserSh { get { return Calendar.MiladiToCalture(DateMoaser); } set { } }
        public decimal Rem { get; set; }
        public Guid DecimalGuid { get; set; }
        public string RowDesc { get; set; }

        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid KolGuid { get; set; }
        public Guid UGuid { get; set; }

        public string UserName
        {
            get
            {
                // Fetched by depId and UGuid on the first read, and again whenever the cached name
                // is null or empty; the setter discards assigned values.
                if (string.IsNullOrEmpty(userName))
                {
                    userName = _IDalTurnover.GetUserAccName(depId,UGuid);
                }

                return userName;
            }
            set
            {
               
            }
        }




        /// <summary>
        /// Shows the absolute balance grouped with no decimals, so Rem -1500 gives 1,500 (the
        /// separator depends on culture). A balance of exactly zero shows a fixed text instead.
        /// </summary>
        public string RemForDisplay { get { decimal x = Rem; if (x < 0) x *= -1; return x == 0 ? "تسویه" : x.ToString("N0"); } set { } }
        /// <summary>
        /// Marks the sign of Rem: negative and positive values map to two different literals, and
        /// zero maps to an empty string.
        /// </summary>
        public string RemTashkhisForDisplay { get { decimal x = Rem; return x < 0 ? "بد" : x == 0 ? "" : "بس"; } set { } }
        public string CreditForDisplay { get { return Credit.ToString("N0"); } set { } }
        public string DebitForDisplay { get { return Debit.ToString("N0"); } set { } }
        public string DiscountForDisplay { get { return Discount.ToString("N0"); } set { } }
        public string PriceForDisplay { get { return Price.ToString("N0"); } set { } }
        public string DescForDisplay
        {
            get
            {
                PerfMonitor perfMonitor = new PerfMonitor();
                try
                {
                    // Tries the product first, which can trigger the lazy DAL lookup, then
                    // ServiceInfo, then a fixed text for AsType 0. If PrdInfo is not an
                    // IProductCompact, the cast throws; the exception is logged and null is
                    // returned.
                    if (PrdInfo != null)
                    {
                        string prdName = ((IProductCompact)PrdInfo)?.Name ?? "";
                        string prdCode = ((IProductCompact)PrdInfo)?.Code.ToString() ?? "";
                        return Utilities.GetDisplay<Document>(AsType) + " ( " + Id2 + " )  ( " + prdName + " - " + prdCode + " ) " + RowDesc;
                    }

                    if (ServiceInfo != null)
                    {
                        string serviceName = ServiceInfo?.Name ?? "";
                        string serviceCode = ServiceInfo?.Code.ToString() ?? "";
                        return Utilities.GetDisplay<Document>(AsType) + " ( " + Id2 + " )  ( " + serviceName + " - " + serviceCode + " ) " + RowDesc;
                    }
                    if (AsType == 0)
                        return "مانده از قبل (-)";


                    return (Utilities.GetDisplay<Document>(AsType) ?? "") + " ( " + Id2 + " ) " + RowDesc;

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


        public string vahedForDisplay { get { return ((IProductCompact)PrdInfo)?.VahedName ?? ""; } set { } }
        /// <summary>
        /// Absolute net of Credit and Debit, so Credit 200 and Debit 750 give 550; Tashkhis marks
        /// the sign of the same difference.
        /// </summary>
        public string RowSumForDisplay { get { return Math.Abs(Credit - Debit).ToString("N0"); } set { } }
        public string Tashkhis { get { return Credit - Debit > 0 ? "بس" : Credit - Debit < 0 ? "بد" : ""; } set { } }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        [JsonIgnore]
        [XmlIgnore]
        public ITafsil Tafsil
        {
            get
            {
                // Loaded once by depId and TafsilGuid when TafsilGuid is set, then cached in the
                // tafsil field.
                if (tafsil == null && TafsilGuid!=Guid.Empty)
                    tafsil = _IDalTurnover.GetTafsil(depId,TafsilGuid);
                return tafsil;
            }
            set
            {
                tafsil = value;
            }
        }

        public string TafsilItemName { get { return Tafsil?.Name ?? ""; } set { } }
        private ITafsil tafsil;

        /// <summary>
        /// ایجاد گردش پردازش شده چند برابر برای نمایش به عنوان گردش مشتری
        /// </summary>
        /// <param name="tafsilGuid"></param>
        /// <param name="Date1"></param>
        /// <param name="Date2"></param>
        /// <param name="moeinGuid"></param>
        /// <param name="kolGuid"></param>
        /// <returns></returns>
        public static List<GardeshHesab> GetGardeshTajmieiAsync(IDalTurnover iDalTurnover, Guid tafsilGuid, DateTime? Date1 = null, DateTime? Date2 = null, Guid? moeinGuid = null, Guid? kolGuid = null)
        {
            // Passes the result of Get straight to GetFromSanadDetail, which returns null when
            // that result is null.
            var detList = (iDalTurnover.Get(0, tafsilGuid, Date1, Date2, moeinGuid, kolGuid))?.ToList();
            return GetFromSanadDetail(iDalTurnover,detList);
        }
        public static List<GardeshHesab> GetFromSanadDetail(IDalTurnover iDalTurnover,List<GardeshTafsil> detList)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                // Returns null rather than an empty list when the input is null or empty.
                if (detList == null || detList.Count() <= 0)
                    return null;
                // Running balance: the sum of Credit minus Debit over all groups closed so far.
                var jRemaning = default(decimal);
                var res = new List<GardeshHesab>();
                // Starts as a placeholder with an empty AsGuid and zero totals, so the check below
                // replaces it on the first row.
                var tmpMaster = new GardeshHesab(iDalTurnover);
                foreach (var det in detList)
                {
                    // Drops opening-balance rows and rows without a document Guid when their own
                    // net is zero.
                    if ((det.AsType == (short)Document.Monde || det.AsGuid == Guid.Empty) && (det.Credit - det.Debit) == 0)
                        continue;
                    // A current group that is Monde or has no document Guid and nets to zero is
                    // discarded and restarted with the carried balance, so it never reaches the
                    // result. For example, two Monde rows of +500 and -500 vanish.
                    if (tmpMaster.AsType == Document.Monde || tmpMaster.AsGuid == Guid.Empty)
                        if (tmpMaster.Credit - tmpMaster.Debit == 0)
                            tmpMaster = new GardeshHesab(iDalTurnover, jRemaning);

                    // When AddItem refuses a row from a different document, the current group is
                    // closed, its net is added to jRemaning, and the row opens a new group. Groups
                    // netting +1000 and then -200 give Rem 1000 on the first and 800 on the
                    // second.
                    if (!tmpMaster.AddItem(det))
                    {
                        jRemaning += (tmpMaster.Credit - tmpMaster.Debit);
                        res.Add(tmpMaster);
                        tmpMaster = new GardeshHesab(iDalTurnover,jRemaning);
                        tmpMaster.AddItem(det);
                    }

                }
                // Adds the last open group only if it has a document Guid, so a trailing
                // placeholder or Guid-less group is left out.
                if (tmpMaster.AsGuid != Guid.Empty)
                    res.Add(tmpMaster);
                return res;
            }
            catch (System.Threading.ThreadAbortException) { return null; }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally { perfMonitor.Dispose(""); }
        }

        protected bool AddItem(GardeshTafsil item)
        {
            try
            {
                // A null row is refused, which makes the caller close the current group.
                if (item == null)
                    return false;

                // An empty group accepts any row and takes its header from it; after that, only
                // rows with the same EnAsType and AsGuid may join. EnAsType can throw; the
                // exception is logged here and counts as a refusal.
                if (LstTafsiliItems.Count() == 0)
                {
                    AddItem_(item);
                    return true;
                }

                if (item.EnAsType == AsType && AsGuid == item.AsGuid)
                {
                    AddItem_(item);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }

        private void AddItem_(GardeshTafsil item)
        {
            try
            {
                // Rebuilds the list as a copy, or as a new list if it was set to null, before
                // appending.
                LstTafsiliItems = LstTafsiliItems?.ToList()??new List<GardeshTafsil>();
                // The first row sets the group's header fields; later rows only add to the totals.
                if (LstTafsiliItems.Count() == 0)
                {

                    AsGuid = item.AsGuid;
                    AsType = item.EnAsType;
                    Date = item.Date;
                    Id2 = item.Id2;
                    SanadDesc = item.SanadDesc;
                    SanadNO = item.SanadNO;
                    SanadSt = item.SanadSt;
                    UGuid = item.UGuid;
                    depId = item.DepId;
                    TafsilGuid = item.TafsilGuid;
                    MoeinGuid = item.MoeinGuid;
                   
                }
                LstTafsiliItems.Add(item);
                Debit += item.Debit;
                Credit += item.Credit;
                // Recomputed after every row from the opening balance: an opening of 1000 with
                // Credit 300 and Debit 500 gives 800.
                Rem = _remFromLastRecord + Credit - Debit;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
