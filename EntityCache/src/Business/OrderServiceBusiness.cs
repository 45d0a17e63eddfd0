/*
 * Models one service line of an order: quantity and price, with discount, tax, avarez and four
 * visitor amounts derived from the rounded row sum. Percentage properties convert to and from
 * those amounts. The visitor, tax and avarez percentage setters also mark a ChangeIn flag; the
 * visitor ones do so only when the amount actually changes. The Visible, Enable and Checked flags
 * combine the owning order's FactorType, the current user's access rights and local settings, so
 * MasterOrder must be assigned before any of them is read. Lines can be built from a
 * GardeshTafsilBusiness row, and Dispose notifies subscribers through async events.
 */
using EntityCache.Business.Accounting;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.DefaultsCoding;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace EntityCache.Business
{
    /// <summary>
    /// Numeric properties hold plain state, while the string, percent and flag properties recompute
    /// from that state on every read, so a read always reflects the latest assignments.
    /// </summary>
    public class OrderServiceBusiness : IOrderService, IDisposable, IHasGuid
    {
        /// <summary>
        /// Handlers return a Task; Dispose raises OnDisposed and then OnRowSumChanged through
        /// Utilities.RaiseEvent.
        /// </summary>
        public event Func<object, EventArgs, Task> OnRowSumChanged;
        public event Func<object, EventArgs, Task> OnQuantityChanged;
        public event Func<object, EventArgs, Task> OnDisposed;

        /// <summary>
        /// Backing fields for VisitorPrice1 to VisitorPrice4. They start at zero, so
        /// TotalVisitorPrice is zero and the ChangeInVisitorPrice flags stay false until a setter
        /// stores a different value.
        /// </summary>
        private decimal _visitorPrice1 = 0;
        private decimal _visitorPrice2 = 0;
        private decimal _visitorPrice3 = 0;
        private decimal _visitorPrice4 = 0;


        /// <summary>
        /// Excluded from both XML and JSON serialization, so a deserialized line has a null
        /// MasterOrder until its owner assigns it. The flag properties below dereference it without
        /// a null check and would throw NullReferenceException before then.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public OrderBusiness MasterOrder { set; get; }
        #region IOrder Members
        /// <summary>
        /// Stamped with local time when the object is created; nothing in this class updates it
        /// afterwards.
        /// </summary>
        public DateTime Modified { set; get; } = DateTime.Now;

        #endregion

        /// <summary>
        /// XmlSerializer, whose attributes are used on this class, needs a public parameterless
        /// constructor to create instances.
        /// </summary>
        public OrderServiceBusiness()
        {

        }

        public OrderServiceBusiness(OrderBusiness order, Guid ServiceGuid)
        {
        }

        public ServiceBusiness ServiceInfo { set; get; }
        public Guid ServiceGuid { set; get; }
        public double Quantity { set; get; }
        public decimal Price { set; get; }
        public string Description { set; get; }
        /// <summary>
        /// Computed in double and rounded to whole units with Math.Round's default to-even rule.
        /// For example, Quantity 2.5 and Price 1001 give 2502.5, which becomes 2502. Every
        /// percentage except DiscountPercent uses this rounded sum as its base.
        /// </summary>
        public decimal RowSum
        {
            get
            {
                 return (decimal)Math.Round(Quantity * (double)Price, 0);
            }
        }

        public Guid Guid { set; get; }
        public Guid ServiceMoeinGuid { set; get; }
        public Guid ServiceTafsilGuid { set; get; }
        public decimal Discount { set; get; }

        public string QuantityString
        {
            // The current-culture text has '.' swapped for '/', so 1.25 displays as 1/25.
            get { return Quantity.ToString().Replace(".", "/"); }
            set { Quantity = Utilities.ParseToDouble(value, 0, 3); }
        }
        public string PriceString
        {
            // The rounding to three places is hidden by the "N0" format, which prints no decimals,
            // so the text is a whole number with group separators.
            get { return Math.Round(Price, 3).ToString("N0"); }
            set { Price = Utilities.ParseToDecimal(value, 0, 0); }
        }

        /// <summary>
        /// Not serialized, since it is derived from Discount and the unrounded product Quantity ×
        /// Price rather than RowSum.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public float DiscountPercent
        {
            get
            {
                // A zero or negative gross amount, for example Quantity 0, yields 0 instead of a
                // division by zero.
                if (((decimal)Quantity * Price) <= 0)
                {
                    return 0;
                }
                else
                {
                    // With Quantity 2, Price 1500 and Discount 300, this gives 300 / 3000 × 100 =
                    // 10.
                    return (float)Math.Round((Discount / ((decimal)Quantity * Price)) * 100, 3);
                }
            }
            set
            {
                // Writes Discount rounded to whole units: 2 × 1500 × 12.5 / 100 = 375. When the
                // gross is zero, any percent gives Discount 0. ChangeInDiscount is not touched
                // here.
                Discount = Math.Round((decimal)Quantity * Price * (decimal)value / 100, 0);
            }
        }

        public string DiscountPercentString
        {
            get
            {
                // A percent of exactly zero shows as an empty string, so the cell looks blank
                // instead of showing 0.
                if (DiscountPercent == 0)
                {
                    return "";
                }

                return Math.Round(DiscountPercent, 3).ToString().Replace(".", "/");
            }
            set
            {
                DiscountPercent = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        public string Code
        {
            // Reads the code from ServiceInfo, giving "" when no service is attached.
            get
            {
                return ServiceInfo?.Code ?? "";
            }
            set
            {
                // Parses the text to a long and looks it up through TafsilBusiness. It stores the
                // found Guid in ServiceTafsilGuid, or Guid.Empty when nothing matches. ServiceInfo
                // is left unchanged, so Code still reads back the service's code rather than the
                // assigned text.
                ServiceTafsilGuid = TafsilBusiness.Get(Utilities.ParseToLong(value, 0))?.Guid ?? Guid.Empty;
            }
        }
        public bool DiscountEnable
        {
            get
            {
                // True only for Factor, BackSell, Buy, Pish and BackBuy, and only when the user
                // holds that type's EditAghlamDiscount right; every other document type gives
                // false.
                if (MasterOrder.FactorType == Document.Factor && UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_EditAghlamDiscount == true)
                    return true;
                else if (MasterOrder.FactorType == Document.BackSell && UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_EditAghlamDiscount == true)
                    return true;
                else if (MasterOrder.FactorType == Document.Buy && UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_EditAghlamDiscount == true)
                    return true;
                else if (MasterOrder.FactorType == Document.Pish && UserAccBusiness.CurrentUser.UserAccess.PishFacotr.PishFactor_EditAghlamDiscount == true)
                    return true;
                else if (MasterOrder.FactorType == Document.BackBuy && UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_EditAghlamDiscount == true)
                    return true;
                else
                    return false;
            }
        }

        public bool DiscountVisible
        {
            get
            {
                // Covers the same five types as DiscountEnable but checks no rights, so the
                // discount column can be visible yet read-only.
                if (MasterOrder.FactorType == Document.Factor || MasterOrder.FactorType == Document.BackSell
                    || MasterOrder.FactorType == Document.Buy ||
                    MasterOrder.FactorType == Document.BackBuy || MasterOrder.FactorType == Document.Pish)
                    return true;
                else
                    return false;
            }
        }

        public bool DiscountChecked
        {
            get
            {
                // Stays checked whenever the line carries a positive discount, even if the local
                // setting hides the discount column.
                return LocalSettingBusiness.Settings.Factors.DiscountVisible || Discount > 0;
            }
        }

        public bool priceVisible
        {
            get
            {
                // Every type except Zayeat shows the price; Zayeat shows it only with the
                // SeeLastPrice right.
                if (MasterOrder.FactorType != Document.Zayeat || (MasterOrder.FactorType == Document.Zayeat && UserAccBusiness.CurrentUser.UserAccess.Product.SeeLastPrice))
                    return true;
                return false;
            }
        }

        public bool priceEnable
        {
            // The checks run in a fixed order. An order-level EnableEditPrice veto comes first,
            // then a Tedadi Moein, then the per-type right. A false from either earlier check wins
            // over any user right.
            get
            {
                if (!MasterOrder.EnableEditPrice())
                {
                    return false;
                }

                // A null Moein simply skips this check.
                if (MasterOrder.Moein != null)
                {
                    if (MasterOrder.Moein.Tedadi == true)
                        return false;
                }

                if (MasterOrder.FactorType == Document.Factor
                    && UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_EditPrice == true)
                    return true;
                else if (MasterOrder.FactorType == Document.Buy
                    && UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_EditPrice == true)
                    return true;
                else if (MasterOrder.FactorType == Document.BackBuy
                    && UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_EditPrice == true)
                    return true;
                else if (MasterOrder.FactorType == Document.BackSell
                    && UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_EditPrice == true)
                    return true;
                else if (MasterOrder.FactorType == Document.Pish
                    && UserAccBusiness.CurrentUser.UserAccess.PishFacotr.PishFactor_EditPrice == true)
                    return true;
                else if (MasterOrder.FactorType == Document.HavaleForosh)
                    return false;
                else if (MasterOrder.FactorType == Document.Zayeat
                    && UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_EditPrice == true)
                    return true;
                else if (MasterOrder.FactorType == Document.AnbarGardani
                    && UserAccBusiness.CurrentUser.UserAccess.HavaleBeyneAnbar.EditPrice == true)
                    return true;
                else if (MasterOrder.FactorType == Document.AnbarGardaniPub
                    && UserAccBusiness.CurrentUser.UserAccess.AnbarGardani.EditPrice == true)
                    return true;
                else if (MasterOrder.FactorType == Document.AmaniVarede
                    && UserAccBusiness.CurrentUser.UserAccess.AmaniVarede.EditPrice == true)
                    return true;
                else if (MasterOrder.FactorType == Document.AmaniSadere
                    && UserAccBusiness.CurrentUser.UserAccess.AmaniSadere.EditPrice == true)
                    return true;
                else if (MasterOrder.FactorType == Document.TolidMahsul
                    && UserAccBusiness.CurrentUser.UserAccess.Tolid.EditPriceMahsul == true)
                    return true;
                else if (MasterOrder.FactorType == Document.TolidMavad
                    && UserAccBusiness.CurrentUser.UserAccess.Tolid.EditPriceMavad == true)
                    return true;
                else
                    return false;
            }
        }

        public bool Visitor2Visible
        {
            get
            {
                // Visible for the same three sale-side types as VisitorVisible; Visitor2Enable
                // repeats VisitorEnable's rights check.
                if (MasterOrder.FactorType == Document.Factor || MasterOrder.FactorType == Document.Pish
                    || MasterOrder.FactorType == Document.BackSell)
                    return true;
                else
                    return false;
            }
        }

        public bool VisitorEnable
        {
            get
            {
                if ((MasterOrder.FactorType == Document.Factor && UserAccBusiness.CurrentUser.UserAccess.Sell.EditVisitorPercent == true)
                   || (MasterOrder.FactorType == Document.BackSell && UserAccBusiness.CurrentUser.UserAccess.BackSell.EditVisitorPercent == true)
                    || (MasterOrder.FactorType == Document.Pish && UserAccBusiness.CurrentUser.UserAccess.PishFacotr.EditVisitorPercent == true))
                    return true;
                else
                    return false;
            }
        }
        public bool VisitorVisible
        {
            get
            {
                if (MasterOrder.FactorType == Document.Factor || MasterOrder.FactorType == Document.Pish
                    || MasterOrder.FactorType == Document.BackSell)
                    return true;
                else
                    return false;
            }
        }

        public bool VisitorChecked
        {
            get
            {
                // Only VisitorPrice1 counts here, whereas Visitor2Checked uses the total of all
                // four amounts.
                return LocalSettingBusiness.Settings.Factors.BazaryabVisible || VisitorPrice1 > 0;
            }
        }

        public bool Visitor2Enable
        {
            get
            {
                if ((MasterOrder.FactorType == Document.Factor && UserAccBusiness.CurrentUser.UserAccess.Sell.EditVisitorPercent == true)
                   || (MasterOrder.FactorType == Document.BackSell && UserAccBusiness.CurrentUser.UserAccess.BackSell.EditVisitorPercent == true)
                    || (MasterOrder.FactorType == Document.Pish && UserAccBusiness.CurrentUser.UserAccess.PishFacotr.EditVisitorPercent == true))
                    return true;

                else
                    return false;
            }
        }
        public decimal VisitorPrice1
        {
            get { return _visitorPrice1; }
            // Stores the value and raises the flag only when it differs, so assigning the same
            // amount leaves the flag alone. Nothing in this class clears the flag, so it stays
            // true until a caller resets it.
            set
            {
                if (_visitorPrice1 != value)
                {
                    _visitorPrice1 = value;
                    ChangeInVisitorPrice1 = true;
                }

            }
        }
        public decimal VisitorPrice2

        {
            get { return _visitorPrice2; }
            set
            {
                if (_visitorPrice2 != value)
                {
                    _visitorPrice2 = value;
                    ChangeInVisitorPrice2 = true;
                }

            }
        }
        public decimal VisitorPrice3
        {
            get { return _visitorPrice3; }
            set
            {
                if (_visitorPrice3 != value)
                {
                    _visitorPrice3 = value;
                    ChangeInVisitorPrice3 = true;
                }

            }
        }
        public decimal VisitorPrice4
        {
            get { return _visitorPrice4; }
            set
            {
                if (_visitorPrice4 != value)
                {
                    _visitorPrice4 = value;
                    ChangeInVisitorPrice4 = true;
                }

            }
        }
        /// <summary>
        /// Set to true by the Avarez and AvarezPercent setters; nothing in this class resets it.
        /// </summary>
        public bool ChangeInAvarez { get; set; }


        public decimal Tax { set; get; }

        private decimal avarez = 0;


        public decimal Avarez
        {
            get { return avarez; }
            set
            {
                // Compares the stored value, read through the getter, before overwriting it, so
                // the flag marks only real changes.
                if (Avarez != value)
                {
                    ChangeInAvarez = true;
                }
                avarez = value;
            }
        }

        /// <summary>
        /// These flags are only ever set to true inside this class; clearing them is left to their
        /// users.
        /// </summary>
        public bool ChangeInVisitorPrice1 { get; set; }
        public bool ChangeInVisitorPrice2 { get; set; }
        public bool ChangeInVisitorPrice3 { get; set; }
        public bool ChangeInVisitorPrice4 { get; set; }
        public decimal TotalVisitorPrice
        {
            get
            {
                // The plain sum of the four visitor amounts, e.g. 250 + 100 + 0 + 0 = 350.
                return VisitorPrice1 + VisitorPrice2 + VisitorPrice3 + VisitorPrice4;
            }
        }


        public bool Visitor2Checked
        {
            get
            {
                // Checked when the setting shows the column or any of the four visitor amounts is
                // positive.
                return LocalSettingBusiness.Settings.Factors.Bazaryab2Visible
                    || TotalVisitorPrice > 0;
            }
        }



        public bool TaxVisible
        {
            get
            {
                // Visible for the same five types as DiscountVisible.
                if (MasterOrder.FactorType == Document.Factor || MasterOrder.FactorType == Document.BackSell
                    || MasterOrder.FactorType == Document.Buy ||
                    MasterOrder.FactorType == Document.BackBuy || MasterOrder.FactorType == Document.Pish)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Needs no user right; the document type alone decides.
        /// </summary>
        public bool TaxEnable => TaxVisible;

        public bool TaxChecked
        {
            get
            {
                // Avarez counts too, so a line carrying only avarez still checks the tax column.
                return LocalSettingBusiness.Settings.Factors.MaliatVisible
                       || Tax > 0 || Avarez > 0;
            }
        }

        public bool IsEdit
        {
            // True exactly when Quantity is zero; any other quantity, including a negative one,
            // gives false.
            get { return Quantity == 0; }
        }

        public string VisitorPrice1String
        {
            // Rounded to four places but shown with "N0", so the text has no decimals.
            get { return Math.Round(VisitorPrice1, 4).ToString("N0"); }
            set
            {
                // Uses decimal.TryParse with the current culture. Unparseable text is ignored, and
                // the existing amount and its ChangeIn flag stay as they were.
                if (decimal.TryParse(value, out decimal result))
                {
                    VisitorPrice1 = result;
                }
            }
        }

        public string VisitorPrice2String
        {
            get { return Math.Round(VisitorPrice2, 4).ToString("N0"); }
            set
            {
                if (decimal.TryParse(value, out decimal result))
                {
                    VisitorPrice2 = result;
                }
            }
        }

        public string VisitorPrice3String
        {
            get { return Math.Round(VisitorPrice3, 4).ToString("N0"); }
            set
            {
                if (decimal.TryParse(value, out decimal result))
                {
                    VisitorPrice3 = result;
                }
            }
        }
        public string VisitorPrice4String
        {
            get { return Math.Round(VisitorPrice4, 4).ToString("N0"); }
            set
            {
                if (decimal.TryParse(value, out decimal result))
                {
                    VisitorPrice4 = result;
                }
            }
        }
        public string TaxString
        {
            get { return Math.Round(Tax, 0).ToString("N0"); }
            set
            {
                // Writes Tax directly, so unlike the TaxPercent setter it leaves ChangeInTax
                // unchanged. AvarezString goes through the Avarez setter, which does flag a
                // change.
                Tax = Utilities.ParseToDecimal(value, 0, 0);
            }
        }
        public string AvarezString
        {
            get { return Math.Round(Avarez, 0).ToString("N0"); }
            set
            {
                Avarez = Utilities.ParseToDecimal(value, 0, 0);
            }
        }


        public string VisitorPrice1PercentString
        {
            // Shows up to three decimals with '/' as the separator. Zero prints as "0", unlike
            // DiscountPercentString, which prints "" for zero.
            get { return Math.Round(VisitorPrice1Percent, 3).ToString().Replace(".", "/"); }
            set
            {
                VisitorPrice1Percent = Utilities.ParseTofloat(value, 0, 3);
            }
        }

        public string VisitorPrice2PercentString
        {
            get { return Math.Round(VisitorPrice2Percent, 3).ToString().Replace(".", "/"); }
            set
            {
                VisitorPrice2Percent = Utilities.ParseTofloat(value, 0, 3);
            }
        }

        public string VisitorPrice3PercentString
        {
            get { return Math.Round(VisitorPrice3Percent, 3).ToString().Replace(".", "/"); }
            set
            {
                VisitorPrice3Percent = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        public string VisitorPrice4PercentString
        {
            get { return Math.Round(VisitorPrice4Percent, 3).ToString().Replace(".", "/"); }
            set
            {
                VisitorPrice4Percent = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        public float VisitorPrice1Percent
        {
            get
            {
                if (RowSum <= 0)
                {
                    return 0;
                }
                // With RowSum 2502 and VisitorPrice1 250, the result is 250 / 2502 × 100 = 9.992.
                return (float)Math.Round(VisitorPrice1 / RowSum * 100, 3);
            }
            set
            { VisitorPrice1 = (decimal)Math.Round(value * (float)RowSum / 100, 0); }
        }

        public float VisitorPrice2Percent
        {
            get
            {
                if (RowSum <= 0)
                {
                    return 0;
                }
                return (float)Math.Round(VisitorPrice2 / RowSum * 100, 3);
            }
            set
            { VisitorPrice2 = (decimal)Math.Round(value * (float)RowSum / 100, 0); }
        }
        public string DecimalQtString
        {
            // Uses the same '/' display convention as QuantityString.
            get { return DecimalQt.ToString().Replace(".", "/"); }
            set { DecimalQt = Utilities.ParseToDouble(value, 0, 3); }
        }

        public string TaxPercentString
        {
            get
            {
                if (TaxPercent == 0)
                {
                    return "";
                }
                // Displays two decimals, while the setter accepts up to three, so a value entered
                // as 9.125 shows as 9/12 after rounding.
                return Math.Round(TaxPercent, 2).ToString().Replace(".", "/");
            }
            set
            {
                TaxPercent = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        public decimal DecimalSum
        {
            get
            {
                // Rounded to three places, but DecimalSumString formats it with "N0", so the
                // displayed sum has no decimals.
                return (decimal)Math.Round(DecimalQt * (double)DecimalPrice, 3);
            }
        }
        public string DecimalSumString
        {
            get
            {
                return DecimalSum.ToString("N0");
            }

        }


        /// <summary>
        /// Builds a new list of eight entries, Price1 to Price8, on every call, so changing the
        /// returned list leaves this line untouched. Every entry is 0 when no ServiceInfo is
        /// attached.
        /// </summary>
        public List<PriceManager> Prices()
        {
            return new List<PriceManager>()
            {
                new PriceManager(EnPriceType.Price1,ServiceInfo?.Price1 ?? 0),
                new PriceManager(EnPriceType.Price2,ServiceInfo?.Price2 ?? 0),
                new PriceManager(EnPriceType.Price3,ServiceInfo?.Price3 ?? 0),
                new PriceManager(EnPriceType.Price4,ServiceInfo?.Price4 ?? 0),
                new PriceManager(EnPriceType.Price5,ServiceInfo?.Price5 ?? 0),
                new PriceManager(EnPriceType.Price6,ServiceInfo?.Price6 ?? 0),
                new PriceManager(EnPriceType.Price7,ServiceInfo?.Price7 ?? 0),
                new PriceManager(EnPriceType.Price8,ServiceInfo?.Price8 ?? 0)

            };
        }



        public float VisitorPrice3Percent
        {
            get
            {
                if (RowSum <= 0)
                {
                    return 0;
                }
                return (float)Math.Round(VisitorPrice3 / RowSum * 100, 3);
            }
            set
            { VisitorPrice3 = (decimal)Math.Round(value * (float)RowSum / 100, 0); }
        }
        public float VisitorPrice4Percent
        {
            get
            {
                if (RowSum <= 0)
                {
                    return 0;
                }
                return (float)Math.Round(VisitorPrice4 / RowSum * 100, 3);
            }
            set
            { VisitorPrice4 = (decimal)Math.Round(value * (float)RowSum / 100, 0); }
        }
        public string DecimalName
        {
            get
            {
                // Looks the name up through TafsilBusiness on every read and gives "" when the
                // lookup returns null.
                return TafsilBusiness.Get(DecimalGuid)?.Name ?? "";
            }
        }

        public Guid DecimalGuid { get; set; }
        public double DecimalQt { get; set; }
        public decimal DecimalPrice { get; set; }
        public double TaxPercent
        {
            get
            {
                if (RowSum <= 0)
                {
                    return 0;
                }
                // For example, Tax 225 on a RowSum of 2502 reads as 8.993.
                return (double)Math.Round((Tax / RowSum * 100), 3);
            }
            set
            {
                // For example, 9 percent of 2502 gives 225.18, which rounds to 225. ChangeInTax is
                // then set even when Tax ends up with the same value.
                Tax = Math.Round(RowSum * ((decimal)value / 100), 0);
                ChangeInTax = true;
            }
        }

        public double AvarezPercent
        {
            get
            {
                if (RowSum <= 0)
                {
                    return 0;
                }
                return (double)Math.Round((Avarez / RowSum * 100), 3);
            }
            set
            {
                // For example, 3 percent of 2502 gives 75.06, which rounds to 75. The Avarez
                // setter flags only real changes, but the next line forces the flag true
                // regardless.
                Avarez = Math.Round(RowSum * ((decimal)value / 100), 0);
                ChangeInAvarez = true;
            }
        }

        public bool ChangeInTax { get; set; }
        public bool ChangeInDiscount { get; set; }
        /// <summary>
        /// Can be assigned only from within this assembly.
        /// </summary>
        public bool ChangeInPrice { get; internal set; }

        public string AvarezPercentString
        {
            get
            {
                if (AvarezPercent == 0)
                {
                    return "";
                }
                return Math.Round(AvarezPercent, 2).ToString().Replace(".", "/");
            }
            set
            {
                AvarezPercent = Utilities.ParseTofloat(value, 0, 3);
            }
        }

        public OrderServiceBusiness(GardeshTafsilBusiness item)
        {
            // The monitor is disposed when the constructor returns, including the path through the
            // catch block.
            using var perf = new PerfMonitor(".ctor");

            try
            {
                // Only SellService rows are accepted. The exception message embeds the row
                // serialized as single-line JSON.
                if (item.AsType != (short)DocumentDet.SellService)
                {
                    throw new ArgumentException("SanadType is Out of range" + item.ToString(Formatting.None));
                }

                // Copies the quantity, service id, price and row description. ServiceInfo,
                // MasterOrder and Guid are not set here.
                Quantity = item.QT;
                ServiceGuid = item.PrdGuid;
                Price = item.Price;
                Description = item.RowDesc;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public void Dispose()
        {
            // Each event is raised only when it has subscribers, OnDisposed first and then
            // OnRowSumChanged, with no cancellation token. The handlers stay attached, so a second
            // Dispose raises both events again.
            if (OnDisposed != null)
                Utilities.RaiseEvent<EventArgs>(OnDisposed, this, new EventArgs(), default(CancellationToken), 60);

            if (OnRowSumChanged != null)
                Utilities.RaiseEvent<EventArgs>(OnRowSumChanged, this, new EventArgs(), default(CancellationToken), 60);
        }

        public ReturnedSaveFuncInfo CheckValidation()
        {
            // Returns a freshly constructed ReturnedSaveFuncInfo; the timed block below adds
            // nothing to it.
            ReturnedSaveFuncInfo finalResult = new ReturnedSaveFuncInfo();

            using (var perf = new PerfMonitor(nameof(CheckValidation)))
            {
            }
            return finalResult;
        }
    }
}
