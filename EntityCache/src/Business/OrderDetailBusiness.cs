/*
 * Holds one order line: a product, its quantity in the base or a secondary unit, unit price,
 * discount, tax, levy and four visitor amounts, plus derived sums, percentages and display
 * strings. Setting ProductGuid, Quantity, Price or Discount reprices the line. Price level and
 * discount come from the product's compact info unless a ChangeIn flag marks a hand-entered value,
 * and UpdateVisitorPrices then recomputes the visitor amounts from RowSum. Percent properties are
 * derived from the stored amounts, and writing a percent writes an amount. After repricing,
 * OnQuantityChanged and OnRowSumChanged let the owning order refresh, and MasterOrder must be set
 * before the product so that document-type rules and price fallbacks can read it.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using EntityCache.Business.Accounting;
using EntityCache.Business.OrderDepot;

namespace EntityCache.Business
{
    public partial class OrderDetailBusiness : Serializable<OrderDetailBusiness>, IDisposable, IOrderDetail, IHasGuid
    {
        /// <summary>
        /// Each new instance gets a fresh identity; the public setter lets a loaded line keep its
        /// stored one.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Stamped with local time at construction; nothing in this class updates it on later
        /// edits.
        /// </summary>
        public DateTime Modified { get; set; } = DateTime.Now;
        public Guid TypeGuid { get; set; } = Guid.Empty;
        private string _description = "";
        public Guid DecimalGuid { get; set; } = Guid.Empty;
        private string _serial = "";

        /// <summary>
        /// Quantity in the secondary unit; null or zero means none was entered, and V2QtString then
        /// shows an empty string.
        /// </summary>
        private double? _v2Qt = 0;
        private Guid _productGuid = Guid.Empty;
        /// <summary>
        /// Defaults to the current user's warehouse when there is a current user; the DepotGuid
        /// getter retries this lookup while the field is still empty.
        /// </summary>
        private Guid depotGuid = UserAccBusiness.CurrentUser?.DepotGuid ?? Guid.Empty;
        private decimal _discount;
        private decimal _visitorPrice1;
        private decimal _visitorPrice2;
        private decimal _visitorPrice3;
        private decimal _visitorPrice4;
        /// <summary>
        /// Always empty; it is passed to ProductCompactBusiness.Get on each PrdInfo lookup.
        /// </summary>
        private string TranName => "";
        /// <summary>
        /// Null until a quantity is set; the Quantity getter then falls back to the
        /// OrderSellDefaultQT setting, so a new line reads the default without storing it.
        /// </summary>
        private double? _quantity = null;

        private decimal _price;
        private Guid vGuid;
        private List<Accounting.PrdSerialBusiness> serialStr;

        /// <summary>
        /// Async handlers are raised through Utilities.RaiseEvent after repricing; the (order,
        /// productGuid) constructor hooks the order's Det_OnRowSumChanged to OnRowSumChanged.
        /// </summary>
        public event Func<object, EventArgs, Task> OnRowSumChanged;
        public event Func<object, EventArgs, Task> OnQuantityChanged;
        public event Func<object, EventArgs, Task> OnDisposed;

        /// <summary>
        /// The ChangeIn flags mark values entered by hand. While a flag is set, the ProductGuid
        /// setter, the Quantity setter and UpdateVisitorPrices keep the user's value or percentage
        /// instead of taking the product default. The matching setters raise the flags, and
        /// ResetCahnges clears all of them except the tax and levy flags.
        /// </summary>
        public bool ChangeInPrice { get; set; }
        public bool ChangeInAvarez { get; set; }
        public bool ChangeInDiscount { get; set; }
        public bool ChangeInTax { get; set; }
        public bool ChangeInVisitorPrice1 { get; set; }
        public bool ChangeInVisitorPrice2 { get; set; }
        public bool ChangeInVisitorPrice3 { get; set; }
        public bool ChangeInVisitorPrice4 { get; set; }


        /// <summary>
        /// Created lazily so a read never returns null; assigning null is allowed, and the next
        /// read replaces it with a new empty list.
        /// </summary>
        public List<Business.Accounting.PrdSerialBusiness> SerialStr
        {
            get { return serialStr ?? (serialStr = new List<Accounting.PrdSerialBusiness>()); }
            set { serialStr = value; }
        }



        /// <summary>
        /// Its ListAbad items feed the Description getter when no description text is stored.
        /// </summary>
        public OrderAbadBusiness AbadStr { get; set; }

        /// <summary>
        /// DecimalSum formatted with group separators and no decimals.
        /// </summary>
        public string DecimalSumString => DecimalSum.ToString("N0");


        /// <summary>
        /// Looked up through ProductCompactBusiness.Get from the current ProductGuid on every
        /// access, so changing the product changes every value read from it. It is null when no
        /// product matches, and most reads below go through ?. and fall back to zero or an empty
        /// string.
        /// </summary>
        [JsonIgnore]
        public ProductCompactBusiness PrdInfo => ProductCompactBusiness.Get(ProductGuid, TranName, MasterOrder);

        /// <summary>
        /// Never null: falls back to an empty DepotBusiness when the warehouse is not found, so
        /// validation messages can still read its Name.
        /// </summary>
        [JsonIgnore]
        public DepotBusiness depotInfo => DepotBusiness.Get(this.DepotGuid) ?? new DepotBusiness();

        private string productName;

        /// <summary>
        /// Filled from PrdInfo.Name on the first read that finds it empty and kept after that. A
        /// later ProductGuid change does not clear it; assigning null makes the next read take the
        /// name from the current product again.
        /// </summary>
        public string ProductName
        {
            get
            {
                if (string.IsNullOrEmpty(productName))
                {
                    productName = this.PrdInfo.Name;
                }

                return productName;
            }

            set { productName = value; }
        }

        /// <summary>
        /// Assigning a product reprices the whole line, even when the same guid is assigned again.
        /// The new product supplies the price level, unit price, discount, tax and levy unless the
        /// ChangeIn flags protect them; visitor amounts are then recomputed and both change events
        /// fire. A failure is logged with the step marker and not rethrown, so the line can be left
        /// partly updated.
        /// </summary>
        public Guid ProductGuid
        {
#pragma warning disable RECS0029 // Warns about property or indexer setters and event adders or removers that do not use the value parameter
            get => _productGuid;
            set
#pragma warning restore RECS0029 // Warns about property or indexer setters and event adders or removers that do not use the value parameter
            {
                // Step marker written to the error log to show how far the setter got before a
                // failure.
                int line = 0;
                try
                {
                    // Visitor percentages are read before the product changes, because
                    // UpdateVisitorPrices reapplies them to the new RowSum for each visitor amount
                    // that was set by hand.
                    float BPr1 = VisitorPrice1Percent;
                    float BPr2 = VisitorPrice2Percent;
                    float BPr3 = VisitorPrice3Percent;
                    float BPr4 = VisitorPrice4Percent;
                    line = 1;
                    _productGuid = value;

                    // The current discount percentage stays as the value for a hand-entered
                    // discount; when ChangeInDiscount is clear, the product's percentage replaces
                    // it below.
                    float discountPercent1 = DiscountPercent;
                    line = 2;
                    // The level depends on the current quantity and the line's PriceType; with no
                    // product the level is Custom.
                    EnPriceType PriceLevel = PrdInfo?.GetPriceLevel(Quantity, PriceType) ?? EnPriceType.Custom;
                    line = 3;
                    // Custom falls back to the order's price type, or to Sell1 when there is no
                    // order.
                    if (PriceLevel == EnPriceType.Custom)
                    {
                        PriceLevel = MasterOrder?.PriceType ?? EnPriceType.Sell1;
                    }

                    line = 4;
                    // A hand-entered price survives a product change; otherwise the new product's
                    // price at the chosen level is used, or 0 when there is no product.
                    if (!ChangeInPrice)
                    {

                        _price = PrdInfo?.Sell(PriceLevel) ?? 0;
                    }

                    line = 5;
                    if (!ChangeInDiscount)
                    {
                        discountPercent1 = PrdInfo?.Discount_Percent(PriceLevel) ?? 0;

                    }

                    line = 6;
                    // Discount is only recalculated for a percentage above 0 and at most 100;
                    // outside that range the amount is cleared unless the discount was set by hand.
                    if (discountPercent1 > 0 && discountPercent1 <= 100)
                    {
                        // For example, Quantity 2, Price 1000 and 5 percent give 100. Writing the
                        // field directly skips the Discount setter, so this automatic value does
                        // not raise ChangeInDiscount.
                        _discount = Math.Round(
                            (decimal)(Quantity *
                                      (double)Price *
                                      discountPercent1 / 100), 0);
                    }
                    else if (!ChangeInDiscount)
                    {
                        _discount = 0;
                    }

                    line = 7;
                    // Tax and levy come from the sell settings only for a taxable product; for any
                    // other product the current amounts stay unchanged.
                    if (TaxEnable)
                    {
                        line = 8;
                        // The TaxPercent setter always raises ChangeInTax. The flag is saved and
                        // restored so that this automatic fill does not look like a hand edit, and
                        // the levy below is handled the same way.
                        var tctx = this.ChangeInTax;
                        TaxPercent = LocalSettingBusiness.Settings.Sells.TaxPercent;
                        this.ChangeInTax = tctx;
                    }

                    if (AvarezEnable)
                    {
                        line = 9;
                        var tctx1 = this.ChangeInAvarez;
                        AvarezPercent = LocalSettingBusiness.Settings.Sells.AvarezPercent;
                        this.ChangeInAvarez = tctx1;

                    }

                    line = 10;
                    // Runs after price and discount are final, because visitor amounts are
                    // percentages of RowSum.
                    UpdateVisitorPrices(BPr1, BPr2, BPr3, BPr4);

                    line = 11;
                    if (OnQuantityChanged != null)
                        Utilities.RaiseEvent(OnQuantityChanged, this, EventArgs.Empty);
                    line = 12;
                    if (OnRowSumChanged != null)
                        Utilities.RaiseEvent(OnRowSumChanged, this, EventArgs.Empty);
                }
                catch (Exception ex)
                {

                    // Any failure is logged with the step marker and swallowed; the caller gets no
                    // signal that the line was only partly repriced.
                    WebErrorLog.ErrorLogInstance.StartLog(ex, msg: $"line={line}");
                }
            }
        }



        /// <summary>
        /// True when the discount column is switched on in settings or when this line already has a
        /// discount, so a line with a discount reports true even when the setting is off.
        /// </summary>
        public bool DiscountChecked
        {
            get { return LocalSettingBusiness.Settings.Factors.DiscountVisible || Discount > 0; }
        }

        /// <summary>
        /// Discount editing is allowed only when the order's document type is one of five and the
        /// current user holds that type's discount-edit right. Document.Buy is checked against the
        /// Sell rights and DirectBuy against the Buy rights. Any other type returns false, and an
        /// exception, such as one from a missing MasterOrder or user, is logged and also gives
        /// false.
        /// </summary>
        public bool DiscountEnable
        {
            get
            {
                short line = 0;
                try
                {
                    if (MasterOrder.FactorType == Document.Buy &&
                        UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_EditAghlamDiscount)
                    {
                        return true;
                    }
                    line = 1;
                    if (MasterOrder.FactorType == Document.BackSell &&
                        UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_EditAghlamDiscount)
                    {
                        return true;
                    }

                    line = 2;
                    if (MasterOrder.FactorType == Document.DirectBuy &&
                        UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_EditAghlamDiscount)
                    {
                        return true;
                    }

                    line = 3;
                    if (MasterOrder.FactorType == Document.FactorPish &&
                        UserAccBusiness.CurrentUser.UserAccess.PishFacotr.PishFactor_EditAghlamDiscount)
                    {
                        return true;
                    }

                    line = 4;
                    if (MasterOrder.FactorType == Document.BackBuy &&
                        UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_EditAghlamDiscount)
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"line={line}");
                }

                return false;
            }
        }

        /// <summary>
        /// Visible for the same five document types that DiscountEnable checks; the log message
        /// records whether MasterOrder was missing when the check failed.
        /// </summary>
        public bool DiscountVisible
        {
            get
            {
                try
                {
                    if (MasterOrder.FactorType == Document.Buy || MasterOrder.FactorType == Document.BackSell ||
                        MasterOrder.FactorType == Document.DirectBuy || MasterOrder.FactorType == Document.BackBuy ||
                        MasterOrder.FactorType == Document.FactorPish)
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex,
                        $"MasterOrder is null:{ MasterOrder == null }");
                }


                return false;
            }
        }
        /// <summary>
        /// Visitor columns show only on Buy, FactorPish and BackSell documents. These visitor and
        /// tax properties read MasterOrder without a guard, so it must be set before they are read.
        /// </summary>
        public bool VisitorVisible
        {
            get
            {
                return (MasterOrder.FactorType == Document.Buy || MasterOrder.FactorType == Document.FactorPish ||
                        MasterOrder.FactorType == Document.BackSell);

            }
        }
        /// <summary>
        /// Needs one of the three visitor document types plus the EditVisitorPercent right from
        /// that type's access group.
        /// </summary>
        public bool VisitorEnable
        {
            get
            {
                if (MasterOrder.FactorType == Document.Buy && UserAccBusiness.CurrentUser.UserAccess.Sell.EditVisitorPercent)
                {
                    return true;
                }

                if (MasterOrder.FactorType == Document.BackSell &&
                    UserAccBusiness.CurrentUser.UserAccess.BackSell.EditVisitorPercent)
                {
                    return true;
                }

                if (MasterOrder.FactorType == Document.FactorPish &&
                    UserAccBusiness.CurrentUser.UserAccess.PishFacotr.EditVisitorPercent)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// True when the first visitor column is enabled in settings or the line already has a
        /// visible first visitor amount.
        /// </summary>
        public bool VisitorChecked
        {
            get { return LocalSettingBusiness.Settings.Factors.BazaryabVisible || VisitorPrice1 > 0; }
        }
        /// <summary>
        /// Same document-type rule as VisitorVisible.
        /// </summary>
        public bool Visitor2Visible
        {
            get
            {
                return (MasterOrder.FactorType == Document.Buy || MasterOrder.FactorType == Document.FactorPish ||
                        MasterOrder.FactorType == Document.BackSell);

            }
        }
        /// <summary>
        /// Same rights check as VisitorEnable, applied to the second visitor column.
        /// </summary>
        public bool Visitor2Enable
        {
            get
            {
                if (MasterOrder.FactorType == Document.Buy && UserAccBusiness.CurrentUser.UserAccess.Sell.EditVisitorPercent)
                {
                    return true;
                }
                if (MasterOrder.FactorType == Document.BackSell &&
                    UserAccBusiness.CurrentUser.UserAccess.BackSell.EditVisitorPercent)
                {
                    return true;
                }

                if (MasterOrder.FactorType == Document.FactorPish &&
                    UserAccBusiness.CurrentUser.UserAccess.PishFacotr.EditVisitorPercent)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Unlike VisitorChecked, this looks at the total of all four visitor amounts, so a visible
        /// amount in any of the four turns it on.
        /// </summary>
        public bool Visitor2Checked
        {
            get { return LocalSettingBusiness.Settings.Factors.Bazaryab2Visible || TotalVisitorPrice > 0; }
        }
        /// <summary>
        /// Tax columns show for the five trade document types.
        /// </summary>
        public bool TaxVisible
        {
            get
            {
                return MasterOrder.FactorType == Document.Buy || MasterOrder.FactorType == Document.BackSell
                                                              || MasterOrder.FactorType == Document.DirectBuy ||
                                                              MasterOrder.FactorType == Document.BackBuy ||
                                                              MasterOrder.FactorType == Document.FactorPish;
            }
        }
        /// <summary>
        /// A line with any tax or levy amount reports true whatever the MaliatVisible setting is.
        /// </summary>
        public bool TaxChecked => LocalSettingBusiness.Settings.Factors.MaliatVisible || Tax > 0 || Avarez > 0;

        /// <summary>
        /// Tax and levy apply to the line when its product is taxable.
        /// </summary>
        public bool TaxEnable => PrdInfo?.IsTax ?? false;
        /// <summary>
        /// The levy follows the same taxable-product rule as tax.
        /// </summary>
        public bool AvarezEnable => TaxEnable;

        /// <summary>
        /// A new quantity first syncs the secondary quantity and then picks the price of the
        /// quantity-based level. The line moves to that level only when it is cheaper than the
        /// price of its current PriceType; discount and visitor amounts are then recomputed. Both
        /// change events fire at the end, and errors are logged and swallowed.
        /// </summary>
        public double Quantity
        {
            get { return _quantity ?? LocalSettingBusiness.Settings.Sells.OrderSellDefaultQT; }
            set
            {
                int line = 0;
                try
                {
                    // The comparison goes through the getter, so while _quantity is null,
                    // assigning the settings default leaves the field null and nothing is
                    // repriced.
                    if (Quantity == value)
                        return;
                    _quantity = value;
                    line = 1;
                    // Keeps the secondary quantity consistent: for example, Quantity 24 with a
                    // factor of 12 gives V2Qt 2. The V2Qt setter raises the change events and
                    // assigns factor × V2Qt back to Quantity. Because _quantity is already stored,
                    // that inner call ends at the equality check whenever the product equals the
                    // stored value.
                    if (this.V2Zarib > 0)
                        this.V2Qt = this.Quantity / this.V2Zarib;
                    else
                        this.V2Qt = 0;
                    // Visitor percentages are captured before price and discount change, so
                    // hand-entered ones can be reapplied to the new RowSum.
                    float BPr1 = VisitorPrice1Percent;
                    float BPr2 = VisitorPrice2Percent;
                    float BPr3 = VisitorPrice3Percent;
                    float BPr4 = VisitorPrice4Percent;

                    // Kept so that a hand-entered discount percentage can be reapplied at the new
                    // quantity.
                    float discountPercent = DiscountPercent;
                    decimal levelPrice = new decimal();
                    line = 2;
                    // Level chosen for the new quantity and the line's current PriceType; Custom
                    // when there is no product.
                    EnPriceType PriceLevel = PrdInfo?.GetPriceLevel(Quantity, PriceType) ?? EnPriceType.Custom;
                    line = 3;
                    // With a hand-entered price, levelPrice stays 0. That fails the levelPrice > 0
                    // test below, so the current price is kept.
                    if (!ChangeInPrice)
                    {
                        levelPrice = PrdInfo?.Sell(PriceLevel) ?? 0;
                    }
                    decimal levelDiscount = new decimal();
                    float levelDiscountPercent = 0;
                    line = 4;
                    if (!ChangeInDiscount)
                    {
                        levelDiscountPercent = PrdInfo?.Discount_Percent(PriceLevel) ?? 0;
                    }

                    decimal levelRowSum = new decimal();
                    line = 5;
                    // levelRowSum is the row total at the quantity-based level price, for example a level
                    // price of 950 at quantity 10 gives 9500; levelDiscount is always zero here, so no
                    // discount is subtracted.
                    levelRowSum = (decimal)(Math.Round((float)levelPrice * Quantity, 0)) - levelDiscount;
                    line = 6;
                    // price2 starts as the existing price and is replaced by the price of the
                    // current PriceType unless the price was entered by hand; dis2 keeps the
                    // current discount amount.
                    decimal price2 = Price;
                    decimal dis2 = Discount;
                    float discountPercent2 = 0;
                    if (!ChangeInPrice)
                    {
                        price2 = PrdInfo?.Sell(PriceType) ?? 0;
                    }

                    line = 7;
                    // discountPercent2 is the product's discount for the current PriceType; it
                    // stays 0 for a hand-entered discount, for which discountPercent is used
                    // instead.
                    if (!ChangeInDiscount)
                    {
                        discountPercent2 = PrdInfo?.Discount_Percent(PriceType) ?? 0;
                    }

                    line = 8;
                    // The quantity-based level is taken only when the current unit price is larger
                    // than the level's unit price and that level has a price above zero;
                    // otherwise the current price type stays.
                    if (price2 > levelPrice && levelPrice > 0)
                    {
                        line = 9;
                        // For example, with a current Sell1 price of 1000 and a level price of 950
                        // at this quantity, the line switches to that level's PriceType and takes
                        // the price 950.
                        PriceType = PriceLevel;
                        _price = levelPrice;
                        // The discount amount is reset to levelDiscount, which is zero, before
                        // DiscountPercent rebuilds it from a percentage.
                        _discount = levelDiscount;
                        if (ChangeInDiscount)
                        {
                            // Reapplies the percentage captured before the change: a hand-entered
                            // 10 percent on 5 × 1000, which is 500, becomes 1000 at quantity 10.
                            DiscountPercent = discountPercent;
                        }
                        else
                        {
                            DiscountPercent = levelDiscountPercent;
                            // The DiscountPercent setter writes through Discount, which raises
                            // ChangeInDiscount; clearing the flag again keeps this automatic
                            // discount from counting as a hand edit.
                            this.ChangeInDiscount = false;
                        }
                    }
                    else
                    {
                        line = 10;
                        // The line keeps its PriceType. The price is that type's price, or the
                        // hand-entered one, and the discount is rebuilt with the same percentage
                        // rules as the branch above.
                        _price = price2;
                        _discount = dis2;
                        if (ChangeInDiscount)
                        {
                            DiscountPercent = discountPercent;
                        }
                        else
                        {
                            DiscountPercent = discountPercent2;
                            this.ChangeInDiscount = false;
                        }
                    }
                    line = 11;
                    // Visitor amounts are recomputed last, on the final RowSum.
                    UpdateVisitorPrices(BPr1, BPr2, BPr3, BPr4);
                    line = 12;
                    if (OnQuantityChanged != null)
                        Utilities.RaiseEvent(OnQuantityChanged, this, EventArgs.Empty);
                    line = 13;
                    if (OnRowSumChanged != null)
                        Utilities.RaiseEvent(OnRowSumChanged, this, EventArgs.Empty);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex, msg: $"line={line}");
                }
            }
        }


        /// <summary>
        /// Recomputes all four visitor amounts from RowSum. For an amount not entered by hand, the
        /// percentage is the product's BPercentN times a multiplier taken from the customer named
        /// in the order's B1 to B4 TafsilGuid; for a hand-entered one, the percentage passed in by
        /// the caller is kept. The fields are written directly, so no flag changes and no event
        /// fires. Callers capture the percentages before changing price, quantity or discount,
        /// because reading them afterwards would already use the new RowSum.
        /// </summary>
        private void UpdateVisitorPrices(float v1Percent, float v2Percent, float v3Percent, float v4Percent)
        {

            using var mon =
               new PerfMonitor();
            int line = 0;
            try
            {

                // A customer BPercent of 0, or no customer found, becomes a multiplier of 1, and a
                // negative one becomes 0, which turns that visitor's automatic amount off. For
                // example, a product BPercent1 of 5 with a multiplier of 2 gives 10 percent.
                float fmrBrp1 = CusBusiness.Get(MasterOrder?.B1TafsilGuid ?? Guid.Empty)?.BPercent ?? 0;
                if (fmrBrp1 == 0)
                    fmrBrp1 = 1;
                if (fmrBrp1 < 0)
                    fmrBrp1 = 0;
                float fmrBrp2 = CusBusiness.Get(MasterOrder?.B2TafsilGuid ?? Guid.Empty)?.BPercent ?? 0;
                if (fmrBrp2 == 0)
                    fmrBrp2 = 1;
                if (fmrBrp2 < 0)
                    fmrBrp2 = 0;
                float fmrBrp3 = CusBusiness.Get(MasterOrder?.B3TafsilGuid ?? Guid.Empty)?.BPercent ?? 0;
                if (fmrBrp3 == 0)
                    fmrBrp3 = 1;
                if (fmrBrp3 < 0)
                    fmrBrp3 = 0;
                float fmrBrp4 = CusBusiness.Get(MasterOrder?.B4TafsilGuid ?? Guid.Empty)?.BPercent ?? 0;
                if (fmrBrp4 == 0)
                    fmrBrp4 = 1;
                if (fmrBrp4 < 0)
                    fmrBrp4 = 0;
                line = 1;
                if (!ChangeInVisitorPrice1)
                {
                    // With no product the percentage becomes 0.
                    float fmrPrd1 = (fmrBrp1 * PrdInfo?.BPercent1) ?? 0;
                    v1Percent = fmrPrd1;

                }
                // For example, RowSum 9500 at 5 percent gives 475. The product is formed in float
                // and then rounded to whole units.
                _visitorPrice1 = Math.Round((decimal)((float)RowSum * v1Percent / 100), 0);
                line = 5;
                if (!ChangeInVisitorPrice2)
                {
                    float fmrPrd2 = (fmrBrp2 * PrdInfo?.BPercent2) ?? 0;
                    v2Percent = fmrPrd2;
                }
                _visitorPrice2 = Math.Round((decimal)((float)RowSum * v2Percent / 100), 0);
                line = 10;
                if (!ChangeInVisitorPrice3)
                {
                    float fmrPrd3 = (fmrBrp3 * PrdInfo?.BPercent3) ?? 0;
                    v3Percent = fmrPrd3;
                }
                _visitorPrice3 = Math.Round((decimal)((float)RowSum * v3Percent / 100), 0);
                line = 15;
                if (!ChangeInVisitorPrice4)
                {
                    float fmrPrd4 = (fmrBrp4 * PrdInfo?.BPercent4) ?? 0;
                    v4Percent = fmrPrd4;
                }
                _visitorPrice4 = Math.Round((decimal)((float)RowSum * v4Percent / 100), 0);

                line = 20;
            }
            catch (ThreadAbortException) { return; }
            catch (Exception ex)
            {

                // The log entry records RowSum, the step reached, the four percentages and the
                // line serialized without indentation.
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"RowSum: {RowSum}" +
                                                          $"line:{line}/v1Percent:{v1Percent}/v2Percent:{v2Percent}/v3Percent:{v3Percent}/v4Percent:{v4Percent}/this.Tostring:{ToString(Formatting.None)}");

            }
        }

        /// <summary>
        /// Taken from the product's Buy1 price, or 0 when there is no product.
        /// </summary>
        public decimal TolidPrice => PrdInfo?.Buy1 ?? 0;

        /// <summary>
        /// Reads the same value as Price.
        /// </summary>
        public decimal Price2
        {
            get { return this.Price; }
            set { }
        }

        /// <summary>
        /// A new price marks the price as hand-entered, so later product or quantity changes keep
        /// it. Visitor amounts are recomputed on the new RowSum and OnRowSumChanged fires. The
        /// discount and tax amounts are not recalculated here, so a discount set as a percentage
        /// keeps its old amount, and DiscountPercent then reads a different percentage.
        /// </summary>
        public decimal Price
        {
            get { return _price; }
            set
            {
                int line = 0;
                try
                {

                    // Percentages are read before the equality check and before _price changes, so
                    // they reflect the old RowSum.
                    float BPr1 = VisitorPrice1Percent;
                    float BPr2 = VisitorPrice2Percent;
                    float BPr3 = VisitorPrice3Percent;
                    float BPr4 = VisitorPrice4Percent;
                    line = 1;
                    if (_price == value)
                        return;
                    this._price = value;


                    // Every differing assignment sets the flag, including automatic ones such as
                    // SetPriceType and the GardeshTafsilBusiness constructor.
                    this.ChangeInPrice = true;
                    line = 2;
                    UpdateVisitorPrices(BPr1, BPr2, BPr3, BPr4);
                    line = 3;
                    if (OnRowSumChanged != null)
                        Utilities.RaiseEvent(OnRowSumChanged, this, EventArgs.Empty);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex, msg: $"line={line}");
                }
            }
        }


        /// <summary>
        /// درصد مالیات
        /// </summary>
        public double TaxPercent
        {
            // Derived from the stored Tax amount over RowSum: Tax 900 on RowSum 10000 gives 9. It
            // returns 0 when RowSum is zero or negative, which also avoids dividing by zero.
            get
            {
                if (RowSum <= 0)
                    return 0;
                return (double)Math.Round(Tax / RowSum * 100, 3);
            }
            // Stores an amount, not the percentage. Tax becomes RowSum × value / 100 rounded to
            // whole units, so later RowSum changes do not move Tax until this is set again.
            set
            {
                Tax = Math.Round(RowSum * (decimal)value / 100, 0);
                ChangeInTax = true;
            }
        }
        /// <summary>
        /// درصد عوارض
        /// </summary>
        public double AvarezPercent
        {
            // Same derivation as TaxPercent, using the Avarez amount.
            get
            {
                if (RowSum <= 0)
                    return 0;
                return (double)Math.Round(Avarez / RowSum * 100, 3);
            }
            // Writes through the Avarez setter and then sets ChangeInAvarez every time, even when
            // the amount did not change.
            set
            {
                Avarez = Math.Round(RowSum * (decimal)value / 100, 0);
                ChangeInAvarez = true;
            }
        }
        public Guid DepotGuid
        {
#pragma warning disable RECS0029 // Warns about property or indexer setters and event adders or removers that do not use the value parameter
            get
#pragma warning restore RECS0029 // Warns about property or indexer setters and event adders or removers that do not use the value parameter
            {
                // While no warehouse is stored, each read retries the current user's warehouse, so
                // a later read can pick up a user warehouse that was missing earlier.
                if (depotGuid == Guid.Empty)
                {
                    depotGuid = UserAccBusiness.CurrentUser?.DepotGuid ?? Guid.Empty;
                }
                return depotGuid;
            }
            // Assigning Guid.Empty is ignored, so the warehouse cannot be cleared through this
            // setter.
            set
            {
                // The new value is stored only when it is a warehouse.
                if (value != Guid.Empty)
                {
                    depotGuid = value;
                }
            }
        }

        /// <summary>
        /// تواضیحات ریز ابعاد
        /// </summary>
        public string Description
        {
            // When no text is stored, the getter joins the descriptions of the non-null
            // AbadStr.ListAbad items with CRLF and caches the result in _description. Later reads
            // return that cached text even if the list changes. A failure is logged, and the
            // getter returns whatever had been built so far.
            get
            {
                short line = 0;
                try
                {
                    if (string.IsNullOrEmpty(_description))
                    {
                        if (AbadStr?.ListAbad?.Count > 0)
                        {
                            foreach (var item in AbadStr?.ListAbad)
                            {
                                line = 1;
                                if (item != null)
                                {
                                    if (string.IsNullOrEmpty(_description))
                                    {
                                        _description = item.Description() ?? "";
                                    }
                                    else
                                    {
                                        _description = _description + "\r\n" + item.Description();
                                    }
                                }

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, $"line={line}");

                }

                return _description;
            }
            // Input passes through Text.FixString before it is stored, as it does for Serial.
            set
            {
                _description = Text.FixString(value);
            }
        }

        /// <summary>
        /// Price level of the line. The Quantity setter can move it to a cheaper quantity level,
        /// and SetPriceType sets it directly.
        /// </summary>
        public EnPriceType PriceType { get; set; } = EnPriceType.Sell1;

        /// <summary>
        /// A new amount marks the discount as hand-entered, recomputes visitor amounts on the
        /// reduced RowSum and fires OnRowSumChanged. The DiscountPercent setter also writes through
        /// here.
        /// </summary>
        public decimal Discount
        {
            get { return _discount; }
            set
            {
                int line = 0;
                try
                {
                    float BPr1 = VisitorPrice1Percent;
                    float BPr2 = VisitorPrice2Percent;
                    float BPr3 = VisitorPrice3Percent;
                    float BPr4 = VisitorPrice4Percent;
                    // Percentages were captured above, before the equality check and before the
                    // amount changes.
                    if (_discount == value)
                        return;
                    _discount = value;

                    this.ChangeInDiscount = true;
                    line = 1;
                    UpdateVisitorPrices(BPr1, BPr2, BPr3, BPr4);
                    line = 2;
                    if (OnRowSumChanged != null)
                        Utilities.RaiseEvent(OnRowSumChanged, this, EventArgs.Empty);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex, msg: $"line={line}");
                }
            }
        }

        /// <summary>
        /// Returns Guid.Empty when the stored unit is the product's base unit, so the base unit and
        /// an unset unit read the same; any other unit is returned as stored.
        /// </summary>
        public Guid VGuid
        {
#pragma warning disable RECS0029 // Warns about property or indexer setters and event adders or removers that do not use the value parameter
            get
#pragma warning restore RECS0029 // Warns about property or indexer setters and event adders or removers that do not use the value parameter
            {
                if (this.vGuid == PrdInfo?.GuidVahed)
                    return Guid.Empty;
                return this.vGuid;
            }
            set
            {
                this.vGuid = value;
            }
        }

        /// <summary>
        /// Loads both quantities straight into the fields and bypasses the setters, so it causes no
        /// repricing, no secondary-quantity sync, no flag changes and no events.
        /// </summary>
        internal void SetQtAndQt2FromMapper(double qt, double? v2qt)
        {
            _quantity = qt;
            _v2Qt = v2qt;
        }

        /// <summary>
        /// مقدار واحد جزء
        /// </summary>
        public double? V2Qt
        {
            get { return _v2Qt; }
            // Raises both change events whenever the value actually changes, including when
            // Quantity is left as it is.
            set
            {
                int line = 0;
                try
                {
                    // The values are compared as nullable doubles, so null to null returns early
                    // while null to 0 counts as a change.
                    if (_v2Qt == value)
                        return;


                    _v2Qt = value;
                    // Setting the secondary quantity sets Quantity to factor times value, which in
                    // turn reprices the line; a null or zero value leaves Quantity as it is.
                    if (value != null && value != 0)
                        Quantity = this.V2Zarib * value.Value;
                    line = 1;
                    if (OnQuantityChanged != null)
                        Utilities.RaiseEvent(OnQuantityChanged, this, EventArgs.Empty);
                    line = 2;
                    if (OnRowSumChanged != null)
                        Utilities.RaiseEvent(OnRowSumChanged, this, EventArgs.Empty);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex, msg: $"line={line}");
                }
            }
        }




        /// <summary>
        /// سریال دستی
        /// </summary>
        public string Serial
        {
            get { return _serial; }
            // Stored through Text.FixString, like Description.
            set
            {
                _serial = Text.FixString(value);
            }
        }

        public decimal VisitorPrice1
        {
            // Reads 0 when the stored amount is zero or negative. It also reads 0 when the order
            // names no first visitor and the running source is not webLite, Android or Desktop; in
            // those three sources the stored amount is returned even without a visitor. These
            // checks leave the field itself unchanged.
            get
            {
                if (_visitorPrice1 <= 0) return 0;

                // برای فروشنده و مشتری که بازاریاب مشخص شدن
                if ((MasterOrder?.B1TafsilGuid ?? Guid.Empty) == Guid.Empty &&
                    ClsCache.StaticCache.Source != ENSource.webLite &&
                    ClsCache.StaticCache.Source != ENSource.Android &&
                    ClsCache.StaticCache.Source != ENSource.Desktop
                    )
                {
                    return 0;
                }

                return _visitorPrice1;
            }
            // A differing value marks the amount as hand-entered, so UpdateVisitorPrices keeps its
            // percentage. Unlike Price and Discount, nothing is recomputed and no event fires.
            set
            {
                if (_visitorPrice1 != value)
                {
                    _visitorPrice1 = value;
                    this.ChangeInVisitorPrice1 = true;
                }
            }
        }

        /// <summary>
        /// Same rules as VisitorPrice1, keyed on B2TafsilGuid and ChangeInVisitorPrice2.
        /// </summary>
        public decimal VisitorPrice2
        {
            get
            {
                if (_visitorPrice2 <= 0) return 0;

                // برای فروشنده و مشتری که بازاریاب مشخص شدن
                if ((MasterOrder?.B2TafsilGuid ?? Guid.Empty) == Guid.Empty &&
                    ClsCache.StaticCache.Source != ENSource.webLite &&
                    ClsCache.StaticCache.Source != ENSource.Android &&
                    ClsCache.StaticCache.Source != ENSource.Desktop
                    )
                {
                    return 0;
                }

                return _visitorPrice2;
            }
            set
            {
                if (_visitorPrice2 != value)
                {
                    _visitorPrice2 = value;
                    this.ChangeInVisitorPrice2 = true;
                }

            }
        }

        /// <summary>
        /// Same rules as VisitorPrice1, keyed on B3TafsilGuid and ChangeInVisitorPrice3.
        /// </summary>
        public decimal VisitorPrice3
        {
            get
            {
                if (_visitorPrice3 <= 0) return 0;

                // برای فروشنده و مشتری که بازاریاب مشخص شدن
                if ((MasterOrder?.B3TafsilGuid ?? Guid.Empty) == Guid.Empty &&
                    ClsCache.StaticCache.Source != ENSource.webLite &&
                    ClsCache.StaticCache.Source != ENSource.Android &&
                    ClsCache.StaticCache.Source != ENSource.Desktop
                    )
                {
                    return 0;
                }

                return _visitorPrice3;
            }
            set
            {
                if (_visitorPrice3 != value)
                {
                    _visitorPrice3 = value;
                    this.ChangeInVisitorPrice3 = true;
                }
            }
        }

        /// <summary>
        /// Same rules as VisitorPrice1, keyed on B4TafsilGuid and ChangeInVisitorPrice4.
        /// </summary>
        public decimal VisitorPrice4
        {
            get
            {
                if (_visitorPrice4 <= 0) return 0;

                // برای فروشنده و مشتری که بازاریاب مشخص شدن
                if ((MasterOrder?.B4TafsilGuid ?? Guid.Empty) == Guid.Empty &&
                    ClsCache.StaticCache.Source != ENSource.webLite &&
                    ClsCache.StaticCache.Source != ENSource.Android &&
                    ClsCache.StaticCache.Source != ENSource.Desktop
                    )
                {
                    return 0;
                }

                return _visitorPrice4;
            }
            set
            {
                if (_visitorPrice4 != value)
                {
                    _visitorPrice4 = value;
                    this.ChangeInVisitorPrice4 = true;
                }
            }
        }

        /// <summary>
        /// Sums the getters, so amounts hidden by the visitor checks count as 0.
        /// </summary>
        public decimal TotalVisitorPrice => VisitorPrice1 + VisitorPrice2 + VisitorPrice3 + VisitorPrice4;

        /// <summary>
        /// Sum of the five Hazine amounts.
        /// </summary>
        public decimal TotalHazinePrice
        {
            get { return Hazine1Price + Hazine2Price + Hazine3Price + Hazine4Price + Hazine5Price; }
            set
            {
            }
        }

        /// <summary>
        /// Plain amount. Assigning it directly does not raise ChangeInTax, whereas assigning
        /// TaxPercent does.
        /// </summary>
        public decimal Tax { get; set; }

        private decimal avarez;
        /// <summary>
        /// Raises ChangeInAvarez only when the amount differs, but stores the value in every case.
        /// </summary>
        public decimal Avarez
        {
            get { return avarez; }
            set
            {
                if (Avarez != value)
                {
                    this.ChangeInAvarez = true;
                }

                this.avarez = value;
            }
        }

        /// <summary>
        /// Owning order. XmlSerializer and Newtonsoft skip it, so a deserialized line needs it
        /// assigned again before any document-type property, priceEnable or validation is read.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public OrderBusiness MasterOrder { get; set; }

        /// <summary>
        /// Quantity times price is rounded to whole units before the discount is subtracted, for
        /// example 2.5 at 1001 gives 2502 with the rounding, less the discount. Price is kept in
        /// decimal, so its precision is preserved.
        /// </summary>
        public decimal RowSum => Math.Round((decimal)Quantity * Price) - Discount;

        public decimal V2Price { get; set; }

        /// <summary>
        /// Five cost amounts that TotalHazinePrice adds together.
        /// </summary>
        public decimal Hazine1Price { get; set; }
        public decimal Hazine2Price { get; set; }
        public decimal Hazine3Price { get; set; }
        public decimal Hazine4Price { get; set; }
        public decimal Hazine5Price { get; set; }

        public double DecimalQt { get; set; }

        /// <summary>
        /// Shows the decimal point as '/'. Input is parsed by Utilities.ParseToDouble; if parsing
        /// throws, the failure is logged and DecimalQt keeps its old value.
        /// </summary>
        public string DecimalQtString
        {
            get { return DecimalQt.ToString().Replace(".", "/"); }
            set
            {
                try
                {
                    DecimalQt = Utilities.ParseToDouble(value, 0, 3);
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public decimal DecimalPrice { get; set; }

        /// <summary>
        /// True when PrdInfo's lstMultiVahed returns a non-empty list; false when there is no
        /// product.
        /// </summary>
        public bool isMultivahed => (PrdInfo?.lstMultiVahed()?.Count ?? 0) > 0;

        /// <summary>
        /// Shown on every document type except Zayeat, whose lines are priced at cost; there the
        /// user needs the see-last-price right.
        /// </summary>
        public bool priceVisible => MasterOrder.FactorType != Document.Zayeat ||
                                    MasterOrder.FactorType == Document.Zayeat &&
                                    UserAccBusiness.CurrentUser.UserAccess.Product.SeeLastPrice;
        /// <summary>
        /// Price editing needs three things: the order must allow it through EnableEditPrice, the
        /// order's Moein must not be Tedadi, and the user must hold the edit-price right of the
        /// document type's access group. Sayyaded and any unlisted type return false.
        /// </summary>
        public bool priceEnable
        {
            get
            {
                if (!MasterOrder.EnableEditPrice())
                    return false;
                if (MasterOrder.Moein != null && MasterOrder.Moein.Tedadi)
                    return false;
                switch (MasterOrder.FactorType)
                {
                    case Document.Buy:
                        return UserAccBusiness.CurrentUser.UserAccess.Sell.Sell_EditPrice;

                    case Document.DirectBuy:
                        return UserAccBusiness.CurrentUser.UserAccess.Buy.Buy_EditPrice;


                    case Document.BackBuy:
                        return UserAccBusiness.CurrentUser.UserAccess.BackBuy.BackBuy_EditPrice;


                    case Document.BackSell:
                        return UserAccBusiness.CurrentUser.UserAccess.BackSell.BackSell_EditPrice;

                    case Document.FactorPish:
                        return UserAccBusiness.CurrentUser.UserAccess.PishFacotr.PishFactor_EditPrice;
                    case Document.Sayyaded:
                        return false;
                    case Document.Zayeat:
                        return UserAccBusiness.CurrentUser.UserAccess.Zayeat.Zayeat_EditPrice;
                    case Document.TakhsisAnbar:
                        return UserAccBusiness.CurrentUser.UserAccess.HavaleBeyneAnbar.EditPrice;
                    case Document.TarazAnbar:
                        return UserAccBusiness.CurrentUser.UserAccess.AnbarGardani.EditPrice;

                    case Document.AmaniVaredeh:
                        return UserAccBusiness.CurrentUser.UserAccess.AmaniVarede.EditPrice;
                    case Document.AmaniSadereh:
                        return UserAccBusiness.CurrentUser.UserAccess.AmaniSadere.EditPrice;
                    case Document.ProductionMaavad:
                        return UserAccBusiness.CurrentUser.UserAccess.Tolid.EditPriceMahsul;
                    case Document.ProductionMavaddakheli:
                        return UserAccBusiness.CurrentUser.UserAccess.Tolid.EditPriceMavad;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Name of the DecimalGuid account, or an empty string when it is not found.
        /// </summary>
        public string DecimalName => TafsilBusiness.Get(DecimalGuid)?.Name ?? "";

        /// <summary>
        /// Computed in double and rounded to three places: 2.5 × 1200 gives 3000.
        /// </summary>
        public decimal DecimalSum => (decimal)Math.Round(DecimalQt * (double)DecimalPrice, 3);

        /// <summary>
        /// A percentage of the gross amount Quantity × Price, not of RowSum: a discount of 500 on
        /// 10 × 1000 reads 5. Reading returns 0 when the gross amount is zero or negative. Writing
        /// sets Discount to the rounded amount through its setter, so it counts as a hand edit
        /// unless the caller clears ChangeInDiscount afterwards, as the Quantity setter does. Only
        /// the amount is serialized.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public float DiscountPercent
        {
            get
            {
                try
                {
                    if ((decimal)Quantity * Price <= 0)
                        return 0;
                    return (float)Math.Round(
                        Discount /
                        ((decimal)Quantity * Price) *
                        100, 3);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return 0;
            }
            set
            {
                Discount = Math.Round(
                    (decimal)Quantity *
                    Price *
                    (decimal)value /
                    100, 0);
            }
        }

        /// <summary>
        /// A percentage of RowSum after the discount, unlike DiscountPercent. Reading divides the
        /// visible VisitorPrice1 by RowSum and returns 0 when RowSum is not positive. Writing sets
        /// VisitorPrice1 to the rounded share, so 5 on RowSum 9500 gives 475, which marks the
        /// amount as hand-entered. It is not serialized.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public float VisitorPrice1Percent
        {
            get
            {
                if (RowSum <= 0)
                    return 0;
                try
                {
                    return (float)Math.Round(
                        VisitorPrice1 /
                        (RowSum) * 100, 3);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return 0;
            }
            set
            {
                // Computed in float and rounded to whole units; the VisitorPrice1 setter raises
                // its flag only when the amount changes.
                VisitorPrice1 = (decimal)Math.Round((value * (float)RowSum / 100), 0);
            }
        }

        /// <summary>
        /// Same as VisitorPrice1Percent, for the second visitor amount.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public float VisitorPrice2Percent
        {
            get
            {
                if (RowSum <= 0)
                    return 0;
                try
                {
                    return (float)Math.Round(
                        this.VisitorPrice2 /
                        (RowSum) * 100, 3);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return 0;
            }
            set
            {
                this.VisitorPrice2 = (decimal)Math.Round((value * (float)RowSum / 100), 0);
            }
        }

        /// <summary>
        /// Same as VisitorPrice1Percent, for the third visitor amount.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public float VisitorPrice3Percent
        {
            get
            {
                if (RowSum <= 0)
                    return 0;
                try
                {
                    return (float)Math.Round(
                        this.VisitorPrice3 /
                        (RowSum) * 100, 3);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return 0;
            }
            set
            {
                this.VisitorPrice3 = (decimal)Math.Round((value * (float)RowSum / 100), 0);
            }
        }
        /// <summary>
        /// RowSum with group separators and no decimals.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public string RowSumForDisplay => RowSum.ToString("N0");

        /// <summary>
        /// Same as VisitorPrice1Percent, for the fourth visitor amount.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        public float VisitorPrice4Percent
        {
            get
            {
                if (RowSum <= 0)
                    return 0;
                try
                {
                    return (float)Math.Round(
                        VisitorPrice4 /
                        (RowSum) * 100, 3);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return 0;
            }
            set
            {
                VisitorPrice4 = (decimal)Math.Round((value * (float)RowSum / 100), 0);
            }
        }

        /// <summary>
        /// Creates a line without an order or product; MasterOrder must be assigned before the
        /// document-type properties are read.
        /// </summary>
        public OrderDetailBusiness() { }
        /// <summary>
        /// The order of steps matters. MasterOrder and PriceType are set and the order's handler is
        /// subscribed before ProductGuid, because the ProductGuid setter prices from PriceType,
        /// falls back to the order's price type, reads the order's visitors and raises
        /// OnRowSumChanged for the order. A null order throws at order.PriceType, and that
        /// exception is logged before any product is set.
        /// </summary>
        public OrderDetailBusiness(OrderBusiness order, Guid productGuid)
        {
            using var mon =
               new PerfMonitor();
            try
            {
                this.MasterOrder = order;
                this.PriceType = order.PriceType;
                this.OnRowSumChanged += this.MasterOrder.Det_OnRowSumChanged;
                this.ProductGuid = productGuid;
            }
            catch (ThreadAbortException) { return; }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Builds a line from a GardeshTafsilBusiness row. The product is assigned first, so its
        /// default pricing runs, and then the row type is checked. An AsType other than SellPrd,
        /// BuyPrd, BargashtBuyPrd or BargashtSellPrd throws; the exception is logged and the line
        /// keeps only the product. This constructor subscribes no order event and does not take
        /// PriceType from the order.
        /// </summary>
        public OrderDetailBusiness(OrderBusiness order, GardeshTafsilBusiness item)
        {
            try
            {
                this.MasterOrder = order;
                this.ProductGuid = item.PrdGuid;
                if (item.AsType != (short)DocumentDet.SellPrd && item.AsType != (short)DocumentDet.BuyPrd && item.AsType != (short)DocumentDet.BargashtBuyPrd &&
                    item.AsType != (short)DocumentDet.BargashtSellPrd)
                {
                    throw new ArgumentException("SanadType is Out of range" + item.TafsilItemName);
                }

                // Each setter below runs its own repricing, and each later assignment overwrites
                // what the earlier ones computed.
                this.Quantity = item.QT;
                // When QT2 is non-zero, the V2Qt setter recomputes Quantity as V2Zarib × QT2.
                this.V2Qt = item.QT2;
                // Assigned after the quantities so that the quantity-level repricing cannot
                // replace the row's price; this raises ChangeInPrice, and the Discount and
                // VisitorPrice1 assignments below raise their flags too.
                this.Price = item.Price;
                this.Discount = item.Discount;
                this.Description = item.RowDesc;
                this.DepotGuid = item.DepotGuid;
                this.VisitorPrice1 = item.Bazaryab;
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Runs only once: it raises OnDisposed and then OnRowSumChanged, and it does not detach
        /// handlers.
        /// </summary>
        public void Dispose()
        {
            if (this.IsDisposed)
                return;
            // Set before the events are raised, so a handler that calls Dispose again returns at
            // the guard.
            this.IsDisposed = true;


            if (OnDisposed != null)
                Utilities.RaiseEvent(OnDisposed, this, EventArgs.Empty);
            if (OnRowSumChanged != null)
                Utilities.RaiseEvent(OnRowSumChanged, this, EventArgs.Empty);
        }

        /// <summary>
        /// Clears the hand-edit flags for price, discount and the four visitor amounts, so the next
        /// product or quantity change reprices them from the product again. ChangeInTax and
        /// ChangeInAvarez are left as they are.
        /// </summary>
        public void ResetCahnges()
        {
            this.ChangeInDiscount = false;
            this.ChangeInPrice = false;
            this.ChangeInVisitorPrice1 = false;
            this.ChangeInVisitorPrice2 = false;
            this.ChangeInVisitorPrice3 = false;
            this.ChangeInVisitorPrice4 = false;
        }


        /// <summary>
        /// Builds the list of candidate prices for the order's document type. Buy, BackSell and
        /// FactorPish get last prices from earlier documents, for this customer and overall, plus
        /// all eight Sell levels, and AmaniSadereh also gets the last-sale entries and Sell levels.
        /// Buy-side and stock types get opening and average entry prices, last DirectBuy prices and
        /// Buy1 to Buy3. Missing values appear as 0, and a failure is logged and returns the
        /// entries gathered so far.
        /// </summary>
        public async Task<List<PriceManager>> PricesAsync()
        {
            var ret = new List<PriceManager>();
            int line = 0;
            try
            {
                // When editing with a positive price, index 0 holds the current price;
                // GetPriceTypeAsync never accepts index 0 in its selected-index check.
                if (MasterOrder.IsEdit && Price > 0)
                {
                    ret.Add(new PriceManager(EnPriceType.FactorPrice, Price));
                }

                line = 1;
                if (MasterOrder.FactorType == Document.Buy || MasterOrder.FactorType == Document.BackSell
                                                           || MasterOrder.FactorType == Document.FactorPish)
                {
                    // The customer-specific lookup needs a party on the order; the second lookup
                    // below passes null for the party.
                    if (MasterOrder.TafsilGuid != Guid.Empty)
                    {
                        line = 2;
                        var lastBuy = await ProductCompactBusiness.LastOrderDetAsync(ProductGuid, Document.Buy,
                            this.TypeGuid, this.MasterOrder.TafsilGuid);
                        ret.Add(new PriceManager(EnPriceType.OrderSellLastFromCustumer1, lastBuy?.Price ?? 0));

                    }

                    line = 3;
                    var lastBuy2 = await ProductCompactBusiness.LastOrderDetAsync(ProductGuid, Document.Buy,
                        this.TypeGuid, null);
                    ret.Add(new PriceManager(EnPriceType.OrderSellLastFromCustumer2, lastBuy2?.Price ?? 0));
                }

                line = 4;
                if (MasterOrder.FactorType == Document.Buy || MasterOrder.FactorType == Document.BackSell
                                                           || MasterOrder.FactorType == Document.FactorPish ||
                                                           MasterOrder.FactorType == Document.AmaniSadereh)
                {
                    line = 5;
                    // Called once with Guid.Empty and once with the order's party. Both results
                    // reuse the EnPriceType values from the block above, so for Buy, BackSell and
                    // FactorPish those types appear twice in the list.
                    var lastBuy30 = await ProductCompactBusiness.LastOrderSellFromCustomerAsync(ProductGuid, Guid.Empty);
                    ret.Add(new PriceManager(EnPriceType.OrderSellLastFromCustumer2, lastBuy30?.Price ?? 0));
                    line = 6;
                    var lastBuy3 = await ProductCompactBusiness.LastOrderSellFromCustomerAsync(ProductGuid, MasterOrder.TafsilGuid);
                    ret.Add(new PriceManager(EnPriceType.OrderSellLastFromCustumer1, lastBuy3?.Price ?? 0));
                    line = 7;
                    ret.Add(new PriceManager(EnPriceType.Sell1, PrdInfo?.Sell1 ?? 0)); ret.Add(new PriceManager(EnPriceType.Sell2, PrdInfo?.Sell2 ?? 0));
                    ret.Add(new PriceManager(EnPriceType.Sell3, PrdInfo?.Sell3 ?? 0));
                    ret.Add(new PriceManager(EnPriceType.Sell4, PrdInfo?.Sell4 ?? 0));
                    ret.Add(new PriceManager(EnPriceType.Sell5, PrdInfo?.Sell5 ?? 0));
                    ret.Add(new PriceManager(EnPriceType.Sell6, PrdInfo?.Sell6 ?? 0));
                    ret.Add(new PriceManager(EnPriceType.Sell7, PrdInfo?.Sell7 ?? 0));
                    ret.Add(new PriceManager(EnPriceType.Sell8, PrdInfo?.Sell8 ?? 0));
                }
                else if (MasterOrder.FactorType == Document.DirectBuy ||
                         MasterOrder.FactorType == Document.BackBuy ||
                         MasterOrder.FactorType == Document.AmaniVaredeh
                         || MasterOrder.FactorType == Document.Zayeat ||
                         MasterOrder.FactorType == Document.ProductionMavaddakheli ||
                         MasterOrder.FactorType == Document.ProductionMaavad ||
                         MasterOrder.FactorType == Document.Sayyaded ||
                         MasterOrder.FactorType == Document.TakhsisAnbar ||
                         MasterOrder.FactorType == Document.TarazAnbar)
                {
                    line = 8;
                    // Opening price and average entry price for the product, read asynchronously.
                    ret.Add(new PriceManager(EnPriceType.AvaleSanad,
                            await ProductCompactBusiness.Avale2reAsync(this.ProductGuid))
                    );
                    ret.Add(new PriceManager(EnPriceType.AvgOrderBuy,
                            await ProductCompactBusiness.LastVorodPriceAvgAsync(this.ProductGuid))
                    );
                    line = 9;

                    // The party-specific last DirectBuy price is added only when the order has a
                    // party.
                    if (MasterOrder.TafsilGuid != Guid.Empty)
                    {
                        line = 10;

                        var lastBuy3 = await ProductCompactBusiness.LastOrderDetAsync(ProductGuid, Document.DirectBuy,
                            TypeGuid, MasterOrder.TafsilGuid
                        );
                        ret.Add(new PriceManager(EnPriceType.OrderBuyLastFromCustumer1, lastBuy3?.Price ?? 0));
                    }

                    // Called without the party argument, unlike the lookup above.
                    var lastBuy4 =
                        await ProductCompactBusiness.LastOrderDetAsync(ProductGuid, Document.DirectBuy,
                            TypeGuid
                        );
                    ret.Add(new PriceManager(EnPriceType.OrderBuyLastFromCustumer2,
                        lastBuy4?.Price ?? 0));

                    line = 11;
                    ret.Add(new PriceManager(EnPriceType.Buy1, PrdInfo?.Buy1 ?? 0));
                    ret.Add(new PriceManager(EnPriceType.Buy2, PrdInfo?.Buy2 ?? 0));
                    ret.Add(new PriceManager(EnPriceType.Buy3, PrdInfo?.Buy3 ?? 0));
                }
            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line={line}");
            }
            return ret;
        }

        /// <summary>
        /// One selectable unit; Quantity is the unit's factor, 1 for the base unit.
        /// </summary>
        public class DisplayMultiVahed
        {
            public string Name { get; set; }
            public Guid Guid { get; set; }

            public float Quantity { get; set; }
        }
        /// <summary>
        /// Lists the product's base unit with factor 1 first, then each of the second to fourth
        /// units whose factor is above 0. Each extra unit is named with its factor, so a unit with
        /// factor 12 reads 'name - 12'. The list is empty when there is no product, and a failure
        /// returns the units added so far.
        /// </summary>
        public List<DisplayMultiVahed> lstMultiVahed()
        {
            using var mon =
               new PerfMonitor();
            List<DisplayMultiVahed> ret = new List<DisplayMultiVahed>();
            try
            {
                if (this.PrdInfo == null)
                    return ret;
                ret.Add(new DisplayMultiVahed()
                {
                    Guid = this.PrdInfo.GuidVahed,
                    Quantity = 1,
                    Name = this.PrdInfo.VahedName
                });
                if (this.PrdInfo.V2Qt > 0)
                    ret.Add(new DisplayMultiVahed()
                    {
                        Guid = this.PrdInfo.V2Guid,
                        Quantity = this.PrdInfo.V2Qt,
                        Name = this.PrdInfo.V2Name + " - " + this.PrdInfo.V2Qt
                    });
                if (this.PrdInfo.V3Qt > 0)
                    ret.Add(new DisplayMultiVahed()
                    {
                        Guid = this.PrdInfo.V3Guid,
                        Quantity = this.PrdInfo.V3Qt,
                        Name = this.PrdInfo.V3Name + " - " + this.PrdInfo.V3Qt
                    });
                if (this.PrdInfo.V4Qt > 0)
                    ret.Add(new DisplayMultiVahed()
                    {
                        Guid = this.PrdInfo.V4Guid,
                        Quantity = this.PrdInfo.V4Qt,
                        Name = this.PrdInfo.V4Name + " - " + this.PrdInfo.V4Qt
                    });
                return ret;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return ret;
        }

        /// <summary>
        /// Shows the percentage to three places with '/' as the decimal mark. Input is parsed by
        /// Utilities.ParseTofloat and written through VisitorPrice1Percent, so it becomes a
        /// hand-entered amount.
        /// </summary>
        public string VisitorPrice1PercentString
        {
            get
            {
                return Math.Round(VisitorPrice1Percent, 3).ToString().Replace(".", "/");
            }
            set
            {
                VisitorPrice1Percent = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        /// <summary>
        /// Same as VisitorPrice1PercentString, for the second visitor amount.
        /// </summary>
        public string VisitorPrice2PercentString
        {
            get
            {
                return Math.Round(VisitorPrice2Percent, 3).ToString().Replace(".", "/");
            }
            set
            {
                VisitorPrice2Percent = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        /// <summary>
        /// Same as VisitorPrice1PercentString, for the third visitor amount.
        /// </summary>
        public string VisitorPrice3PercentString
        {
            get
            {
                return Math.Round(VisitorPrice3Percent, 3).ToString().Replace(".", "/");
            }
            set
            {
                VisitorPrice3Percent = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        /// <summary>
        /// Same as VisitorPrice1PercentString, for the fourth visitor amount.
        /// </summary>
        public string VisitorPrice4PercentString
        {
            get
            {
                return Math.Round(VisitorPrice4Percent, 3).ToString().Replace(".", "/");
            }
            set
            {
                VisitorPrice4Percent = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        /// <summary>
        /// Shown to three places with '/' as the decimal mark. Input is parsed as a float before it
        /// goes through the Quantity setter, so entering a quantity reprices the line.
        /// </summary>
        public string QuantityString
        {
            get
            {
                return Math.Round(Quantity, 3).ToString().Replace(".", "/");
            }
            set
            {
                Quantity = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        /// <summary>
        /// Empty for null or zero. Input is parsed as a double and goes through the V2Qt setter,
        /// which recomputes Quantity when the value is non-zero.
        /// </summary>
        public string V2QtString
        {
            get
            {
                return (V2Qt == null || V2Qt == 0) ? string.Empty : Math.Round(V2Qt.Value, 3).ToString().Replace(".", "/");
            }
            set { V2Qt = Utilities.ParseToDouble(value, 0, 3); }
        }
        /// <summary>
        /// ضریب تبدیل واحد جزء به کل
        /// </summary>
        public double V2Zarib
        {
            // Factor of the selected unit: the product's V2Qt, V3Qt or V4Qt when VGuid matches
            // that unit's guid, and 1 otherwise, so the base unit uses 1. Selecting a unit whose
            // V3Qt is 12 gives 12. A thread abort returns 0, which makes the Quantity setter store
            // V2Qt as 0, and any other failure is logged and returns 1.
            get
            {
                int line = 0;
                try
                {
                    line = 1;
                    if (this.VGuid == this.PrdInfo?.V2Guid)
                    {
                        // PrdInfo is not null here: with no product the lifted comparison against
                        // null is false, so the code falls through to 1.
                        return this.PrdInfo.V2Qt;
                    }

                    if (this.VGuid == this.PrdInfo?.V3Guid)

                    {
                        return this.PrdInfo.V3Qt;
                    }

                    if (this.VGuid == this.PrdInfo?.V4Guid)
                    {
                        return this.PrdInfo.V4Qt;
                    }

                    return 1;
                }
                catch (ThreadAbortException) { return 0; }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex, $" The Error Lines Is : {line}");
                    return 1;
                }
            }
        }

        /// <summary>
        /// Rounded to three places but formatted with group separators and no decimals. Input goes
        /// through Utilities.ParseToDecimal and the Price setter, so it becomes a hand-entered
        /// price.
        /// </summary>
        public string PriceString
        {
            get
            {
                return Math.Round(Price, 3).ToString("N0");
            }
            set
            {
                Price = Utilities.ParseToDecimal(value, 0, 0);
            }
        }
        public string Price2String
        {
            get
            {
                return Math.Round(this.Price2, 3).ToString("N0");
            }
            set
            {
                Price2 = (Utilities.ParseToDecimal(value, 0, 0));
            }
        }
        /// <summary>
        /// Empty for a zero percentage, otherwise three places with '/'. Writing sets the discount
        /// as a percentage of Quantity × Price.
        /// </summary>
        public string DiscountPercentString
        {
            get
            {
                if (DiscountPercent == 0)
                    return "";
                return Math.Round(DiscountPercent, 3).ToString().Replace(".", "/");
            }
            set
            {
                DiscountPercent = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        /// <summary>
        /// Shown to two places and parsed to three. Writing goes through TaxPercent, which stores
        /// an amount and raises ChangeInTax.
        /// </summary>
        public string TaxPercentString
        {
            get
            {
                if (TaxPercent == 0)
                    return "";
                return Math.Round(TaxPercent, 2).ToString().Replace(".", "/");
            }
            set
            {
                TaxPercent = Utilities.ParseTofloat(value, 0, 3);
            }
        }
        /// <summary>
        /// Empty when there is no discount. Input that decimal.TryParse rejects under the current
        /// culture is ignored, and the discount stays unchanged.
        /// </summary>
        public string DiscountString
        {
            get
            {
                if (Discount == 0)
                    return "";
                return Math.Round(Discount, 2).ToString("N0");
            }
            set
            {
                if (decimal.TryParse(value, out decimal ret))
                {
                    Discount = ret;
                }
            }
        }
        /// <summary>
        /// Formatted with no decimals. Unparseable input is ignored, and a valid value is stored as
        /// a hand-entered amount without recomputing anything.
        /// </summary>
        public string VisitorPrice1String
        {
            get
            {
                return Math.Round(VisitorPrice1, 4).ToString("N0");
            }
            set
            {
                if (decimal.TryParse(value, out decimal ret))
                {
                    VisitorPrice1 = (ret);
                }
            }
        }
        /// <summary>
        /// Same as VisitorPrice1String, for the second visitor amount.
        /// </summary>
        public string VisitorPrice2String
        {
            get
            {
                return Math.Round(VisitorPrice2, 4).ToString("N0");
            }
            set
            {
                if (decimal.TryParse(value, out decimal ret))
                {
                    VisitorPrice2 = (ret);
                }
            }
        }
        /// <summary>
        /// Same as VisitorPrice1String, for the third visitor amount.
        /// </summary>
        public string VisitorPrice3String
        {
            get
            {

                return Math.Round(this.VisitorPrice3, 4).ToString("N0");
            }
            set
            {
                if (decimal.TryParse(value, out decimal ret))
                {
                    this.VisitorPrice3 = (ret);
                }
            }
        }
        /// <summary>
        /// Same as VisitorPrice1String, for the fourth visitor amount.
        /// </summary>
        public string VisitorPrice4String
        {
            get
            {
                return Math.Round(VisitorPrice4, 4).ToString("N0");
            }
            set
            {
                if (decimal.TryParse(value, out decimal ret))
                {
                    VisitorPrice4 = (ret);
                }
            }
        }

        /// <summary>
        /// Names the price level by matching the current price against Sell1 to Sell8 in order, so
        /// when two levels share a price the lower-numbered one wins. With no product each level
        /// reads as 0, so a zero price matches Sell1. When nothing matches, the fixed label below
        /// is returned.
        /// </summary>
        public string PriceLevelName
        {
            get
            {
                if ((PrdInfo?.Sell1 ?? 0) == this.Price)
                    return LocalSettingBusiness.Settings.Products.Sell1Name;
                if ((PrdInfo?.Sell2 ?? 0) == this.Price)
                    return LocalSettingBusiness.Settings.Products.Sell2Name;
                if ((PrdInfo?.Sell3 ?? 0) == this.Price)
                    return LocalSettingBusiness.Settings.Products.Sell3Name;
                if ((PrdInfo?.Sell4 ?? 0) == this.Price)
                    return LocalSettingBusiness.Settings.Products.Sell4Name;
                if ((PrdInfo?.Sell5 ?? 0) == this.Price)
                    return LocalSettingBusiness.Settings.Products.Sell5Name;
                if ((PrdInfo?.Sell6 ?? 0) == this.Price)
                    return LocalSettingBusiness.Settings.Products.Sell6Name;
                if ((PrdInfo?.Sell7 ?? 0) == this.Price)
                    return LocalSettingBusiness.Settings.Products.Sell7Name;
                if ((PrdInfo?.Sell8 ?? 0) == this.Price)
                    return LocalSettingBusiness.Settings.Products.Sell8Name;



                return "دستی";
            }
        }

        /// <summary>
        /// Collects every problem with the line into one result instead of stopping at the first.
        /// Each entry carries a severity: Error, a RepeateForUser warning, or, for the cost-price
        /// and duplicate checks, a severity read from settings. The stock check runs only for Buy,
        /// BackBuy and FactorPish lines that have a product. An exception discards the collected
        /// messages and returns a result built from the exception.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> CheckValidationAsync()
        {
            using var mon =
               new PerfMonitor();
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            short line = 0;
            try
            {
                if (MasterOrder.FactorType == Document.Buy || MasterOrder.FactorType == Document.FactorPish
                                                           || MasterOrder.FactorType == Document.BackSell)
                {
                    line = 4;
                    decimal prdAvg = await ProductCompactBusiness.LastVorodPriceAvgAsync(this.ProductGuid);
                    line = 5;
                    // Compares the net unit price RowSum / Quantity with the product's average
                    // entry price: RowSum 9000 for 10 units is 900, which is below an average of
                    // 950, so the message is added. The Quantity > 0 test keeps the division from
                    // running on zero.
                    if (Quantity > 0 && prdAvg > (decimal)((double)RowSum / Quantity))
                    {
                        line = 6;
                        ret.AddReturnedValue(LocalSettingBusiness.Settings.Factors.Sell_LowerThanBahayeTamamShodeh_Med,
                            "قيمت فروش انتخاب شده از میانگین بهای تمام شده کالا (" + prdAvg.ToString("N0") +
                            " کمتر است");
                    }
                }

                line = 7;
                // Checked against the gross Quantity × Price; the later checks use RowSum, which
                // already has the discount subtracted.
                if (Discount > (decimal)(Quantity * (double)Price))
                {
                    line = 8;
                    ret.AddReturnedValue(ReturnedState.Error,
                        "مبلغ تخفیف کالای " + PrdInfo?.Name + " نمیتواند از جمع بیشتر باشد");
                }

                line = 9;
                if (TotalVisitorPrice > (decimal)(Quantity * (double)Price))
                {
                    line = 10;
                    ret.AddReturnedValue(ReturnedState.Error,
                        "مبلغ بازاریابی کالای " + PrdInfo?.Name + " نمیتواند از جمع بیشتر باشد ");
                }

                line = 11;
                if (Discount > RowSum)
                {
                    line = 12;
                    ret.AddReturnedValue(ReturnedState.Error, "مبلغ تخفیف نمیتواند از جمع بیشتر باشد ");
                }

                line = 13;
                if (TotalVisitorPrice > RowSum)
                {
                    line = 14;
                    ret.AddReturnedValue(ReturnedState.Error, "مبلغ بازاریابی نمیتواند از جمع بیشتر باشد ");
                }

                line = 15;
                if (TotalVisitorPrice > RowSum)
                {
                    line = 16;
                    ret.AddReturnedValue(ReturnedState.Error,
                        "مجموع مبالغ بازاریابی و تخفیف نمیتواند از جمع بیشتر باشد ");
                }

                line = 17;
                // The order decides what counts as a duplicate; the severity comes from the
                // PrdTekrari setting.
                if (MasterOrder.IsDuplicate(this))
                {
                    line = 18;
                    ret.AddReturnedValue(LocalSettingBusiness.Settings.Factors.PrdTekrari,
                        PrdInfo?.Name + " در فاکتور تکراری است");
                }

                line = 19;
                if ((PrdInfo?.Guid ?? Guid.Empty) == Guid.Empty)
                {
                    line = 20;
                    ret.AddReturnedValue(ReturnedState.Error, "هیچ کالایی انتخاب نشده  ");

                }

                line = 21;
                if (Quantity <= 0)
                {
                    line = 22;
                    ret.AddReturnedValue(ReturnedState.Error, "مقدار کالای " + PrdInfo?.Name + " مشخص نشده");

                }

                line = 23;
                if (Price <= 0)
                {
                    line = 24;
                    ret.AddReturnedValue(ReturnedState.Error, "مبلغ کالای " + PrdInfo?.Name + " مشخص نشده");

                }

                line = 25;
                if (DepotGuid == Guid.Empty)
                {
                    line = 26;
                    ret.AddReturnedValue(ReturnedState.Error, "انبار  کالای " + PrdInfo?.Name + " مشخص نشده");

                }

                line = 27;
                // Upper bound on a line total: ten billion.
                if (RowSum > 10000000000M)
                {
                    line = 28;
                    ret.AddReturnedValue(ReturnedState.Error,
                        "مبلغ فاکتور برای کالای " + PrdInfo?.Name + " بیش از اندازه بزرگ است");

                }

                line = 29;
                // Tax and levy need their accounts set in the sell settings, but only when the
                // line carries such an amount.
                if (LocalSettingBusiness.Settings.Sells.TaxHesabTreeGuid == Guid.Empty &&
                    Tax > 0)
                {
                    line = 30;
                    ret.AddReturnedValue(ReturnedState.Error,
                        "ابتدا طرف حساب مالیات را از قسمت تنظیمات برنامه مشخص کنید ");
                }

                line = 31;
                if (LocalSettingBusiness.Settings.Sells.AvarezHesabTreeGuid == Guid.Empty &&
                    Avarez > 0)
                {
                    line = 32;
                    ret.AddReturnedValue(ReturnedState.Error,
                        "ابتدا طرف حساب عوارض را از قسمت تنظیمات برنامه مشخص کنید ");
                }

                line = 33;
                if (PrdInfo != null && (MasterOrder.FactorType == Document.Buy ||
                                        MasterOrder.FactorType == Document.BackBuy ||
                                        MasterOrder.FactorType == Document.FactorPish)
                   )
                {
                    line = 34;
                    // Stock relation of the product in this line's warehouse; a missing relation
                    // reads as 0 stock and 0 minimum.
                    var totAvale =
                        (await PrdInfo?.GetAnbarRelationAsync(this.DepotGuid))
                        ;
                    line = 35;
                    // The stock would go negative, which is a warning by default. It becomes an
                    // Error when the warehouse disallows negative stock and the product's Mojodi
                    // is NotAfter, or when Mojodi is NotAny; a warehouse that is not found is not
                    // treated as disallowing. FactorPish and temporary orders are set back to a
                    // warning.
                    if ((totAvale?.Amount ?? 0) < Quantity)
                    {
                        line = 36;
                        ReturnedState st = ReturnedState.RepeateForUser;

                        line = 37;
                        var rep = DepotBusiness.Get(this.DepotGuid);

                        line = 38;
                        if ((false == rep?.Manfi &&
                              PrdInfo.Mojodi == ProductMojodiSt.NotAfter) ||
                             PrdInfo.Mojodi == ProductMojodiSt.NotAny)
                        {
                            line = 39;
                            st = ReturnedState.Error;
                        }

                        line = 40;
                        if (MasterOrder.FactorType == Document.FactorPish ||
                            MasterOrder.IsTemp)
                        {
                            line = 41;
                            st = ReturnedState.RepeateForUser;
                        }

                        line = 42;
                        ret.AddReturnedValue(st,
                            "با ثبت این فاکتور موجودی " + PrdInfo.Name +
                            " در انبار " + depotInfo.Name + " منفی میشود."
                        );

                    }
                    else if ((totAvale?.Min ?? 0) >
                             ((totAvale?.Amount ?? 0) -
                              Quantity) ||
                             ((totAvale?.Min ?? 0) != 0 &&
                              ((totAvale?.Amount ?? 0) -
                               Quantity) == 0))
                    {
                        // Reached when the stock stays non-negative but would fall below the
                        // minimum, or would land exactly on zero for a product that has a minimum.
                        // For example, stock 20, minimum 5 and quantity 17 leave 3, which is below
                        // 5, so this warning is added.
                        line = 43;
                        ret.AddReturnedValue(ReturnedState.RepeateForUser,
                            "با ثبت این فاکتور موجودی " + PrdInfo.Name +
                            " در انبار " + depotInfo.Name + " به زیر نقطه سفارش میرسد.");
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Error in Line {line}");
                return new ReturnedSaveFuncInfo(ex);
            }

            return ret;
        }

        /// <summary>
        /// Switches the line to a price level. PriceType is stored, and Price is set through its
        /// setter to the product's price for that level, which marks the price as hand-entered and
        /// fires OnRowSumChanged. The discount becomes the product's DiscountPercent times
        /// Sell_Discount for that level: 10 with a factor of 0.5 gives 5 percent. With no product,
        /// the failure is logged and PriceType stays changed.
        /// </summary>
        public void SetPriceType(EnPriceType price)
        {
            try
            {
                this.PriceType = price;
                this.Price = PrdInfo.Sell(price);
                float percentt = PrdInfo?.DiscountPercent ?? 0;
                percentt *= LocalSettingBusiness.Settings.Products.Sell_Discount(price);
                DiscountPercent = percentt;
            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }

        /// <summary>
        /// Product code and name, with the description on a new HTML line when there is one;
        /// PrdInfo must exist.
        /// </summary>
        public string RowDescriptionForPrint
        {
            get
            {
                var Print = this.PrdInfo;
                string PrintRowNM = "";
                PrintRowNM = PrintRowNM + Print.IdProduct + " " + Print.Name;
                if (!string.IsNullOrEmpty(this.Description))
                {
                    PrintRowNM = PrintRowNM + "<br/> " + this.Description;
                }

                return PrintRowNM;
            }
        }

        /// <summary>
        /// Adds the secondary quantity on a new HTML line whenever V2Qt is not null; for 0 that
        /// second line is empty.
        /// </summary>
        public string QuantityForPrint
        {
            get
            {
                string PrintRowQT = "";
                PrintRowQT += this.QuantityString;
                if (V2Qt != null)
                {
                    PrintRowQT = PrintRowQT + "<br/> " + this.V2QtString;
                }

                return PrintRowQT;

            }
        }

        public EntityChangeSt OrderDetState { get; set; }

        /// <summary>
        /// Title of the product type named by TypeGuid, or an empty string when it is not found.
        /// </summary>
        public string TypeName => ProductTypeBusiness.Get(TypeGuid)?.Title ?? "";
        /// <summary>
        /// Maps the current price back to a price type. The entry at selectedIndex wins when its
        /// price equals Price, but that check never accepts index 0. Otherwise a non-positive price
        /// gives Custom, and the first entry in PricesAsync order with an equal price is returned;
        /// an edited Buy, BackSell or FactorPish line at 1000 therefore returns FactorPrice. No
        /// match, or a failure, gives Custom.
        /// </summary>
        public async Task<EnPriceType> GetPriceTypeAsync(int selectedIndex)
        {

            try
            {
                var allPrice = await this.PricesAsync();
                if (selectedIndex > 0 && selectedIndex < allPrice.Count && allPrice[selectedIndex] != null &&
                    allPrice[selectedIndex].Price == this.Price)
                {
                    return allPrice[selectedIndex].PriceType;
                }

                if (Price <= 0)
                    return EnPriceType.Custom;
                foreach (var item in allPrice)
                {
                    if (item.Price == Price)
                        return item.PriceType;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return EnPriceType.Custom;
        }

        /// <summary>
        /// Empty for zero, otherwise two places with '/'. Writing goes through AvarezPercent, which
        /// stores an amount.
        /// </summary>
        public string AvarezPercentString
        {
            get
            {
                if (this.AvarezPercent == 0)
                    return "";
                try
                {
                    return Math.Round(AvarezPercent, 2).ToString().Replace(".", "/");
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return "";
            }
            set
            {
                this.AvarezPercent = Utilities.ParseTofloat(value, 0, 3);
            }
        }

        /// <summary>
        /// Whole units. Writing sets Tax directly, which does not raise ChangeInTax.
        /// </summary>
        public string TaxString
        {
            get
            {
                return Math.Round(Tax, 0).ToString("N0");
            }
            set
            {
                this.Tax = Utilities.ParseToDecimal(value, 0, 0);
            }
        }

        /// <summary>
        /// Whole units. Writing goes through the Avarez setter, which raises ChangeInAvarez when
        /// the amount differs.
        /// </summary>
        public string AvarezString
        {
            get
            {
                return Math.Round(this.Avarez, 0).ToString("N0");
            }
            set
            {
                this.Avarez = Utilities.ParseToDecimal(value, 0, 0);
            }
        }
        /// <summary>
        /// Reads the product code. Writing looks the product up by code and assigns ProductGuid,
        /// which reprices the line. An unknown code assigns Guid.Empty and still reprices, so the
        /// price drops to 0 unless it was entered by hand.
        /// </summary>
        [JsonIgnore]
        public string Code
        {
            get
            {
                return PrdInfo?.IdProduct ?? "";
            }
            set
            {
                var prdB = ProductCompactBusiness.Get(value);
                ProductGuid = prdB?.Guid ?? Guid.Empty;
            }
        }

        /// <summary>
        /// Set once by Dispose and not serialized.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; } = false;

        public bool? IsEdit => Quantity == 0;

        /// <summary>
        /// Like QuantityForPrint, but appends the unit names of the given product, which must not
        /// be null.
        /// </summary>
        public string QtWithVahedPrint(ProductCompactBusiness prd)
        {
            string PrintRowQT = "";
            PrintRowQT = PrintRowQT + this.QuantityString + prd.VahedName;
            if (V2Qt != null)
            {
                PrintRowQT = PrintRowQT + "<br/> " + this.V2QtString + prd.V2Name;
            }

            return PrintRowQT;
        }
    }

}
