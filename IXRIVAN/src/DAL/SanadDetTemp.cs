/*
 * Turns accounting movement records into display text and fills the user's print templates for
 * account statements. AutoDescription and AutoDescriptionShort map each document-detail type to a
 * long or short text, and the long form calls GetFactorDesc for item lines. FactorDescription uses
 * the product name when there is one and otherwise falls back to AutoDescription.
 * GetTafsilPrintStyle and GetAggregatedPrintStyle take copies of the user's print styles of one
 * type and fill the header placeholders. They then pass each template to
 * SetTafsilParameters_Aghlam2 or SetAggregatedParameters_Aghlam2, which expand the repeated row
 * blocks. Each method times itself with a PerfMonitor disposed in finally and logs exceptions
 * through WebErrorLog, returning null, except that a failure in GetTafsilPrintStyle's fill loop
 * returns the styles as far as they got.
 */
using EntityCache.Business;
using Newtonsoft.Json;
using IXRIVAN.Classes;
using PacketParser.Entities;
using PacketParser.Entities.Accounting;
using PacketParser.Print;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXRIVAN.DAL
{
    /// <summary>
    /// Static class holding extension methods on the movement business types, plus private helpers
    /// for the print templates; it keeps no fields, so each call works only from its arguments and
    /// the user information it reads.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    static class SanadDetTemp
    {
        #region AutoDescription
        /// <summary>
        /// Get SanadDet and Return Auto Description
        /// </summary>
        /// <param name="gardesh"></param>
        /// <returns></returns>
        public static string AutoDescription(this GardeshTafsilBusiness gardesh)
        {
            // The monitor is created before try and disposed in finally, so the timing covers
            // every return path, including the logged-exception path that returns null.
            PerfMonitor pr = new PerfMonitor("AutoDescription");
            try
            {
                // Most trade, payment and receipt cases put Id2 in parentheses after a fixed
                // label, cheque and transfer cases add Serial and DateMoaserSh, and some append
                // Description directly with no separator.
                switch (gardesh.AsTypeEnum)
                {
                    case DocumentDet.ReceivePay://9101:
                        // Description is concatenated straight after the closing parenthesis; a
                        // null Description adds nothing, because string concatenation treats null
                        // as empty.
                        return "دریافت نقدی (" + gardesh.Id2.ToString() + ")" + gardesh.Description;
                    case DocumentDet.ReceiveCheque://9102:
                        // Cheque and transfer receipts carry Serial and DateMoaserSh in their own
                        // parenthesised groups; for example, Id2 7, Serial 123 and date text D
                        // give label(7) ... (123) ... ( D), followed by Description.
                        return "دریافت(" + gardesh.Id2.ToString() + ") چک ش(" + gardesh.Serial + ") سررسید( " + gardesh.DateMoaserSh + ")" + gardesh.Description;
                    case DocumentDet.ReceiveHavaleh://9103:
                        return "دریافت(" + gardesh.Id2.ToString() + ") حواله ش(" + gardesh.Serial + ") تاریخ( " + gardesh.DateMoaserSh + ")" + gardesh.Description;
                    case DocumentDet.PayCash://9201:
                        return "پرداخت نقدی (" + gardesh.Id2.ToString() + ")" + gardesh.Description;
                    case DocumentDet.PayRemainedCheque://9202:
                        return "پرداخت(" + gardesh.Id2.ToString() + ") چک شخصی ش(" + gardesh.Serial + ") سررسید( " + gardesh.DateMoaserSh + ")" + gardesh.Description;
                    case DocumentDet.PayCheque://9203:
                        return "پرداخت(" + gardesh.Id2.ToString() + ") چک اشخاص ش(" + gardesh.Serial + ") سررسید( " + gardesh.DateMoaserSh + ")" + gardesh.Description;
                    case DocumentDet.PayHavaleh://9204:
                        return "پرداخت(" + gardesh.Id2.ToString() + ") حواله ش(" + gardesh.Serial + ") تاریخ( " + gardesh.DateMoaserSh + ")" + gardesh.Description;
                    case DocumentDet.Sell://9300:
                        // Item lines append the output of GetFactorDesc. If that helper fails it
                        // returns null, which concatenates as empty, leaving only the label and
                        // Id2.
                        return "فروش(" + gardesh.Id2.ToString() + ")" + GetFactorDesc(gardesh);
                    case DocumentDet.SellServices://9301:
                        // Side lines of a sale keep the label and Id2 and add a fixed suffix word,
                        // with no item details or Description.
                        return "فروش(" + gardesh.Id2.ToString() + ")خدمات";
                    case DocumentDet.SellDiscount://9302:
                        return "فروش(" + gardesh.Id2.ToString() + ")تخفیف";
                    case DocumentDet.SellPost://9303:
                        return "فروش(" + gardesh.Id2.ToString() + ")کرایه";
                    case DocumentDet.OtherBazaryabSell://9304:
                        return "بازاریابی فروش(" + gardesh.Id2.ToString() + ")";
                    // BuyTax and SellPlusTax return identical text.
                    case DocumentDet.BuyTax://9305:
                        return "فروش(" + gardesh.Id2.ToString() + ")مالیات";
                    case DocumentDet.SellPlusTax:
                        return "فروش(" + gardesh.Id2.ToString() + ")مالیات";
                    case DocumentDet.SellPlusTarh:
                        return "فروش(" + gardesh.Id2.ToString() + ")عوارض";
                    case DocumentDet.Buy://9400:
                        return "خرید(" + gardesh.Id2.ToString() + ")" + GetFactorDesc(gardesh);
                    case DocumentDet.BuyDiscount://9401:
                        return "خرید(" + gardesh.Id2.ToString() + ")تخفیف";
                    case DocumentDet.BuyPost://9403:
                        return "خرید(" + gardesh.Id2.ToString() + ")کرایه";
                    case DocumentDet.BuyTaxPlus://9405:
                        return "خرید(" + gardesh.Id2.ToString() + ")مالیات";
                    case DocumentDet.BuyChargePayCash://9406:
                        return "خرید(" + gardesh.Id2.ToString() + ")هزینه";
                    case DocumentDet.BuyPlusTax:
                        return "خرید(" + gardesh.Id2.ToString() + ")مالیات";
                    case DocumentDet.BuyPlusTarh:
                        return "خرید(" + gardesh.Id2.ToString() + ")عوارض";
                    case DocumentDet.StartReceive://9501:
                        // Opening-balance cases return fixed text built from no record fields;
                        // StartGoodsPackages, StartCash and StartProducingMaaaaslehat all return
                        // the same string.
                        return "حسابهای دریافتنی ابتدای دوره";
                    case DocumentDet.StartPay://9502:
                        return "حسابهای پرداختنی ابتدای دوره";
                    case DocumentDet.StartGoodsPackages://9503:
                        return "موجودی ابتدای دوره";
                    case DocumentDet.StartCash:
                        return "موجودی ابتدای دوره";
                    case DocumentDet.StartPaymentCheque:
                        // Opening cheques have no Id2 part; they show Serial, DateMoaserSh and
                        // Description.
                        return "چک پرداختنی ابتدای دوره(" + gardesh.Serial + ") سررسید( " + gardesh.DateMoaserSh + ")" + gardesh.Description;
                    case DocumentDet.StartReceivingCheque:
                        return "چک دریافتنی ابتدای دوره(" + gardesh.Serial + ") سررسید( " + gardesh.DateMoaserSh + ")" + gardesh.Description;
                    case DocumentDet.StartProducingMaaaaslehat:
                        return "موجودی ابتدای دوره";
                    case DocumentDet.ReceiveChequeBack://9601:
                        // Returned-cheque texts put DateMoaserSh after a space, with no
                        // parentheses and no Description.
                        return "برگشت چک دریافتنی ابتدای دوره(" + gardesh.Serial + ") " + gardesh.DateMoaserSh;
                    case DocumentDet.ReceiveChequeBack2://9602:
                        return "برگشت چک دریافتنی ش(" + gardesh.Serial + ") " + gardesh.DateMoaserSh;
                    case DocumentDet.BuyBack://9700:
                        return "برگشت از خرید(" + gardesh.Id2.ToString() + ")" + GetFactorDesc(gardesh);
                    case DocumentDet.BuyBackDiscount://9702:
                        return "برگشت از خرید(" + gardesh.Id2.ToString() + ")تخفیف";
                    case DocumentDet.BuyBackPost://9703:
                        return "برگشت از خرید(" + gardesh.Id2.ToString() + ")کرایه";
                    case DocumentDet.BuyBackBuyTaxBack://9707:
                        return "برگشت از خرید(" + gardesh.Id2.ToString() + ")مالیات";
                    case DocumentDet.BuyBackPlusTarh:
                        return "برگشت از خرید(" + gardesh.Id2.ToString() + ")عوارض";
                    case DocumentDet.SellBack://9800:
                        return "برگشت از فروش(" + gardesh.Id2.ToString() + ")" + GetFactorDesc(gardesh);
                    case DocumentDet.SellBackDiscount://9802:
                        return "برگشت از فروش(" + gardesh.Id2.ToString() + ")تخفیف";
                    case DocumentDet.SellBackPost://9803:
                        return "برگشت از فروش(" + gardesh.Id2.ToString() + ")کرایه";
                    case DocumentDet.SellBackBazaryabSubtraction://9804:
                        return "کسر بازاریابی برگشت از فروش(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.SellBackPlusTarh:
                        return "برگشت از فروش(" + gardesh.Id2.ToString() + ")عوارض";
                    case DocumentDet.SellBackSellTaxBack:
                        return "برگشت از فروش(" + gardesh.Id2.ToString() + ")مالیات";
                    case DocumentDet.PayChequeBack:// 9901 //
                        // PayChequeBack and RemainedPayChequeBack produce identical text, with the
                        // serial following the label directly.
                        return "برگشت چک پرداختنی ش" + gardesh.Serial + " " + gardesh.DateMoaserSh;
                    case DocumentDet.RemainedPayChequeBack://9902:
                        return "برگشت چک پرداختنی ش" + gardesh.Serial + " " + gardesh.DateMoaserSh;
                    case DocumentDet.PayNotice://1100:
                        return "اعلام پرداخت چک ش" + gardesh.Serial + " " + gardesh.DateMoaserSh;
                    case DocumentDet.ReceiveCash://1200:
                        // Serial is appended to the label with no separator.
                        return "نقد کردن چک ش به صندوق" + gardesh.Serial;
                    case DocumentDet.BankTransfer://1300:
                        // Transfer, bank-charge and deposit cases return fixed text and read no
                        // field of the record.
                        return "انتقال وجه نقد بین بانک ها";
                    case DocumentDet.CashTransfer://1400:
                        return "انتقال وجه نقد بین صندوق ها";
                    case DocumentDet.BankCharge://1500:
                        return "کسر کارمزد بانک";
                    case DocumentDet.ReceiveCreditFromBank://1600:
                        return "واریز وجه نقد به بانک";
                    case DocumentDet.ReceiveProfitFromBank://1700:
                        return "واریز سود به بانک";
                    case DocumentDet.PayFromBank://1800:
                        // Id2 follows the label directly here, and DateMoaserSh follows after a
                        // space.
                        return "برداشت وجه نقد از بانک ش" + gardesh.Id2.ToString() + " " + gardesh.DateMoaserSh;
                    case DocumentDet.ChequeBargasht://1900:
                        // Only this case uses DateMoaser rather than DateMoaserSh, so the date
                        // text comes from that value's own ToString.
                        return "اعلام وصول چک ش(" + gardesh.Serial + ")" + gardesh.DateMoaser;
                    case DocumentDet.AccountingDoc://5000
                        // Accounting documents show Id2 and Description only.
                        return "سند حسابداری(" + gardesh.Id2.ToString() + ")" + gardesh.Description;
                    case DocumentDet.Production:
                        // Production and wastage lines reuse GetFactorDesc, as sales, purchases
                        // and their returns do.
                        return "تولید(" + gardesh.Id2.ToString() + ")" + GetFactorDesc(gardesh);
                    case DocumentDet.Wastage:
                        return "ضایعات(" + gardesh.Id2.ToString() + ")" + GetFactorDesc(gardesh);
                    case DocumentDet.Projects:
                        return "مانده از قبل";
                    default:
                        // Any unlisted type yields a fixed label followed by AsType.ToString(), so
                        // the raw type value appears in the text.
                        return "نامشخص" + gardesh.AsType.ToString();
                }
            }
            catch (Exception thrown_exception)
            {
                // Logged under the method's name; callers then receive null and must handle it.
                WebErrorLog.ErrorLogInstance.StartLog(thrown_exception, "", "AutoDescription");
                return null;
            }
            finally
            {
                pr.Dispose();
            }
        }
        /// <summary>
        /// Get SanadTafsil and Return Auto Description
        /// </summary>
        /// <param name="gardesh"></param>
        /// <returns></returns>
        public static string AutoDescriptionShort(this WebGardeshTafsili gardesh)
        {
            PerfMonitor pr = new PerfMonitor("AutoDescriptionShort");
            try
            {
                // Covers the same type list as AutoDescription, but trade and payment cases keep
                // only the label and Id2, and from the opening-balance cases onward every text is
                // fixed, with no Serial, date or Description.
                switch (gardesh.AsTypeEnum)
                {
                    case DocumentDet.ReceivePay://9101:
                        return "دریافت نقدی (" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.ReceiveCheque://9102:
                        return "دریافت(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.ReceiveHavaleh://9103:
                        return "دریافت(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.PayCash://9201:
                        return "پرداخت نقدی (" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.PayRemainedCheque://9202:
                        return "پرداخت(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.PayCheque://9203:
                        return "پرداخت(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.PayHavaleh://9204:
                        return "پرداخت(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.Sell://9300:
                        return "فروش(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.SellServices://9301:
                        // Discount, freight and tax lines of a sale get the same short text as the
                        // sale itself, so the short form does not tell them apart.
                        return "فروش(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.SellDiscount://9302:
                        return "فروش(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.SellPost://9303:
                        return "فروش(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.OtherBazaryabSell://9304:
                        return "بازاریابی فروش(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.BuyTax://9305:
                        return "فروش(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.SellPlusTax:
                        return "فروش(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.SellPlusTarh:
                        return "فروش(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.Buy://9400:
                        return "خرید(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.BuyDiscount://9401:
                        return "خرید(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.BuyPost://9403:
                        return "خرید(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.BuyTaxPlus://9405:
                        return "خرید(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.BuyChargePayCash://9406:
                        return "خرید(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.BuyPlusTax:
                        return "خرید(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.BuyPlusTarh:
                        return "خرید(" + gardesh.Id2.ToString() + ")";
                    case DocumentDet.StartReceive://9501:
                        // Opening balances, returns and bank operations use fixed texts with no
                        // Id2, so returns of two different documents read the same.
                        return "حساب ابتدای دوره";
                    case DocumentDet.StartPay://9502:
                        return "حسابی پر ابتدای دوره";
                    case DocumentDet.StartGoodsPackages://9503:
                        return "موجودی ابتدای دوره";
                    case DocumentDet.StartCash:
                        return "موجودی ابتدای دوره";
                    case DocumentDet.StartPaymentCheque:
                        return "چک پر ابتدای دوره";
                    case DocumentDet.StartReceivingCheque:
                        return "چک ابتدای دوره";
                    case DocumentDet.StartProducingMaaaaslehat:
                        return "موجودی ابتدای دوره";
                    case DocumentDet.ReceiveChequeBack://9601:
                        return "برگشت چک ابتدای دوره";
                    case DocumentDet.ReceiveChequeBack2://9602:
                        return "برگشت چک دریافتنی";
                    case DocumentDet.BuyBack://9700:
                        return "برگشت از خرید";
                    case DocumentDet.BuyBackDiscount://9702:
                        return "برگشت از خرید";
                    case DocumentDet.BuyBackPost://9703:
                        return "برگشت از خرید";
                    case DocumentDet.BuyBackBuyTaxBack://9707:
                        return "برگشت از خرید";
                    case DocumentDet.BuyBackPlusTarh:
                        return "برگشت از خرید";
                    case DocumentDet.SellBack://9800:
                        return "برگشت از فروش";
                    case DocumentDet.SellBackDiscount://9802:
                        return "برگشت از فروش";
                    case DocumentDet.SellBackPost://9803:
                        return "برگشت از فروش";
                    case DocumentDet.SellBackBazaryabSubtraction://9804:
                        return "کسر باز برگشت فروش";
                    case DocumentDet.SellBackPlusTarh:
                        return "برگشت از فروش";
                    case DocumentDet.SellBackSellTaxBack:
                        return "برگشت از فروش";
                    case DocumentDet.PayChequeBack:
                        return "برگشت چک پر";
                    case DocumentDet.RemainedPayChequeBack:
                        return "برگشت چک پر";
                    case DocumentDet.PayNotice:
                        return "اعلام پر چک";
                    case DocumentDet.ReceiveCash:
                        return "چک به صندوق";
                    case DocumentDet.BankTransfer:
                        return "انتقال بین بانک";
                    case DocumentDet.CashTransfer:
                        return "انتقال بین صندوق";
                    case DocumentDet.BankCharge:
                        return "کارمزد بانک";
                    case DocumentDet.ReceiveCreditFromBank:
                        return "واریز نقد به بانک";
                    case DocumentDet.ReceiveProfitFromBank:
                        return "واریز سود به بانک";
                    case DocumentDet.PayFromBank:
                        return "برداشت از بانک";
                    case DocumentDet.ChequeBargasht://1900:
                        return "اعلام وصول چک";
                    case DocumentDet.AccountingDoc:
                        return "سند حسابداری";
                    case DocumentDet.Production:
                        return "تولید";
                    case DocumentDet.Wastage:
                        return "ضایعات";
                    case DocumentDet.Projects:
                        return "مانده از قبل";
                    default:
                        // Unlisted types fall back to the label plus AsType, as in the long form.
                        return "نامشخص" + gardesh.AsType.ToString();
                }
            }
            catch (Exception thrown_exception)
            {
                // Logged under this method's name, and null is returned.
                WebErrorLog.ErrorLogInstance.StartLog(thrown_exception, "", "AutoDescriptionShort");
                return null;
            }
            finally
            {
                pr.Dispose();
            }
        }
        /// <summary>
        /// Builds the item-line detail used by AutoDescription and by the Tafsil ROW blocks. It
        /// reads PrdInfo, so a record without product info throws; the exception is logged and null
        /// is returned.
        /// </summary>
        private static string GetFactorDesc(GardeshTafsilBusiness det)
        {
            PerfMonitor pr = new PerfMonitor("GetFactorDesc");
            try
            {
                // Builds "name quantity*price". Price uses N0, which rounds to whole numbers;
                // quantity keeps up to three decimals, and its '.' is then turned into '/'. For
                // example, a quantity of 1.5 at a price of 125000 gives "Name 1/5*125,000", with
                // group separators that depend on the current culture.
                string FactorDesc = det.PrdInfo.Name + " " + det.QT.ToString("#,0.###").Replace(".", "/") + "*" + det.Price.ToString("N0");
                // The second quantity is shown only when positive, formatted like the first and
                // followed directly by the unit name: QT2 of 2.25 with unit U appends "(2/25U)".
                if (det.QT2 > 0)
                {
                    FactorDesc += "(" + det.QT2.ToString("#,0.###").Replace(".", "/") + det.PrdInfo.VahedName + ")";
                }
                // The discount is shown as a whole-number amount after a label; zero or negative
                // discounts are left out.
                if (det.Discount > 0)
                {
                    FactorDesc += " تخفیف" + det.Discount.ToString("N0");
                }
                // Description is appended with no separator. The trim afterwards removes leading
                // and trailing spaces, such as the leading space left when the product name is
                // empty.
                FactorDesc += det.Description;
                FactorDesc = FactorDesc.Trim().TrimEnd().TrimStart();
                return FactorDesc;
            }
            catch (Exception thrown_exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(thrown_exception, "", "GetFactorDesc");
                return null;
            }
            finally
            {
                pr.Dispose();
            }
        }

        /// <summary>
        /// Gives a short row text for invoice-style output: the product name when there is one,
        /// otherwise the full AutoDescription.
        /// </summary>
        public static string FactorDescription(this GardeshTafsilBusiness gardesh)
        {
            PerfMonitor pr = new PerfMonitor("FactorDescription");
            try
            {
                string rowDesc;
                // IsNullOrEmpty treats both a null and an empty name as missing, so either falls
                // through to AutoDescription, which may itself return null after a failure.
                if (!string.IsNullOrEmpty(gardesh.PrdInfo.Name))
                    rowDesc = gardesh.PrdInfo.Name;
                else rowDesc = gardesh.AutoDescription();
                // DiscountPercent is multiplied by 100 and printed with no format, so a stored
                // fraction of 0.15 shows as 15, with whatever decimals that value's type prints,
                // then a percent sign.
                if (gardesh.Discount > 0)
                {
                    rowDesc += " تخفیف " + (gardesh.DiscountPercent * 100).ToString() + "%";
                }
                return rowDesc;
            }
            catch (Exception thrown_exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(thrown_exception, "", "FactorDescription");
                return null;
            }
            finally
            {
                pr.Dispose();
            }
        }
        #endregion

        #region Tafsil Print Styles
        /// <summary>
        /// Get All AndroidPrintStyle for Tafsil Print
        /// </summary>
        /// <param name="sanads"></param>
        /// <param name="debit"></param>
        /// <param name="credit"></param>
        /// <returns></returns>
        public static List<AndroidPrintStyle> GetTafsilPrintStyle(IEnumerable<GardeshHesabBusiness> sanads,
            int debit, int credit, string hesabName)
        {
            PerfMonitor pr = new PerfMonitor("GetTafsilPrintStyle");
            try
            {
                // Each returned style is a copy of the user's template and is filled in place.
                List<AndroidPrintStyle> outdata = TafsilPrintStyle();
                try
                {
                    // When the user has no style list (null) or no Tafsil styles, the loop is
                    // skipped and the null or empty list is returned as it is.
                    if (outdata?.Count > 0)
                    {
                        foreach (AndroidPrintStyle pstyle in outdata)
                        {
                            // The template is upper-cased first, so the OUTERROW and ROW tags
                            // searched for later in upper case are found however the template
                            // spelled them.
                            pstyle.Html = pstyle.Html.ToUpper();
                            pstyle.Html = ParameterReplacement.SetParameter_StringImage("CusName", hesabName, pstyle.Html);
                            // StartDate and EndDate are the DateSh values of the earliest and
                            // latest Date. An empty sanads makes First throw; the inner catch logs
                            // it, and the styles are returned as filled so far.
                            pstyle.Html = ParameterReplacement.SetParameter_StringImage("StartDate", sanads.OrderBy(x => x.Date).First().DateSh, pstyle.Html);
                            pstyle.Html = ParameterReplacement.SetParameter_StringImage("EndDate", sanads.OrderByDescending(x => x.Date).First().DateSh, pstyle.Html);
                            // TotalSum is debit minus credit, so debit 500 and credit 200 give
                            // 300.
                            pstyle.Html = ParameterReplacement.SetParameter_DecimalImage("TotalSum", debit - credit, pstyle.Html);
                            // sanads is enumerated several times per style (two sorts, a count and
                            // the row expansion), so a lazily built sequence is run again each
                            // time.
                            pstyle.Html = ParameterReplacement.SetParameter_DecimalImage("GardeshCount", sanads.Count(), pstyle.Html);
                            // The row blocks are filled last, after the header placeholders. If
                            // that helper fails it returns null, and this style's Html becomes
                            // null.
                            pstyle.Html = SetTafsilParameters_Aghlam2(pstyle.Html, sanads);
                        }
                    }
                }
                catch (Exception thrown_exception)
                {
                    // This inner catch only logs, and the list is still returned below, so a
                    // failure partway leaves later styles unfilled instead of discarding all of
                    // them.
                    WebErrorLog.ErrorLogInstance.StartLog(thrown_exception,
                        "GeneratePrintText/Line:" + outdata);
                }
                return outdata;

            }
            catch (Exception thrown_exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(thrown_exception, "", "GetTafsilPrintStyle");
                return null;
            }
            finally
            {
                pr.Dispose();
            }
        }

        /// <summary>
        /// Find Generate List<AndroidPrintStyle> For Tafsil Report
        /// </summary>
        /// <returns></returns>
        static List<AndroidPrintStyle> TafsilPrintStyle()
        {
            // The Where filter keeps the styles in the order of the user's list, so the returned
            // styles follow that order.
            PerfMonitor pr = new PerfMonitor("TafsilPrintStyle");
            try
            {
                // Only styles of the TafsilList type are kept, as copies, so filling them leaves
                // the user's templates as they are. This returns null when the user has no style
                // list at all.
                return EntityCache.Business.UserInformationBusiness.Get().AndroidPrintStyles?.Where(p => p.PrintType == PrintType.TafsilList).Select(p => EntityCache.Mapping.BusinessMappers.AndroidPrintStyleMapper.Instance.Map(p)).ToList();
            }
            catch (Exception thrown_exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(thrown_exception, "", "TafsilPrintStyle");
                return null;
            }
            finally
            {
                pr.Dispose();
            }
        }
        #endregion

        #region Aggregated Print Styles
        /// <summary>
        /// Get All AndroidPrintStyle for Grouped Print
        /// </summary>
        /// <param name="sanads"></param>
        /// <param name="debit"></param>
        /// <param name="credit"></param>
        /// <param name="hesabName"></param>
        /// <returns></returns>
        public static List<AndroidPrintStyle> GetAggregatedPrintStyle(IEnumerable<GardeshHesabBusiness> sanads,
            int debit, int credit, string hesabName)
        {
            PerfMonitor pr = new PerfMonitor("GetAggregatedPrintStyle");
            try
            {
                // Unlike the Tafsil path there is no inner catch: an empty sanads or any fill
                // failure makes the whole method log the error and return null.
                List<AndroidPrintStyle> outdata = AggrtegatedPrintStyle();
                if (outdata?.Count > 0)
                {
                    foreach (AndroidPrintStyle pstyle in outdata)
                    {
                        // The template is lower-cased before filling, where the Tafsil path
                        // upper-cases it.
                        pstyle.Html = pstyle.Html.ToLower();
                        pstyle.Html = ParameterReplacement.SetParameter_StringImage("CusName", hesabName, pstyle.Html);
                        pstyle.Html = ParameterReplacement.SetParameter_StringImage("StartDate", sanads.OrderBy(x => x.Date).First().DateSh, pstyle.Html);
                        pstyle.Html = ParameterReplacement.SetParameter_StringImage("EndDate", sanads.OrderByDescending(x => x.Date).First().DateSh, pstyle.Html);
                        pstyle.Html = ParameterReplacement.SetParameter_DecimalImage("GardeshCount", sanads.Count(), pstyle.Html);
                        pstyle.Html = ParameterReplacement.SetParameter_DecimalImage("TotalSum", debit - credit, pstyle.Html);
                        // Only ROW blocks are expanded for this report; there is no OUTERROW
                        // level.
                        pstyle.Html = SetAggregatedParameters_Aghlam2(pstyle.Html, sanads);
                    }
                }
                return outdata;
            }
            catch (Exception thrown_exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(thrown_exception, "", "GetAggregatedPrintStyle");
                return null;
            }
            finally
            {
                pr.Dispose();
            }
        }
        /// <summary>
        /// Find Generate List<AndroidPrintStyle> For GroupedCustomerSummaryPrintReport Report
        /// </summary>
        /// <returns></returns>
        static List<AndroidPrintStyle> AggrtegatedPrintStyle()
        {
            // The Where filter keeps the styles in the order of the user's list.
            PerfMonitor pr = new PerfMonitor("AggrtegatedPrintStyle");
            try
            {
                // Only styles of the AggrtegatedList type are kept, as copies, so filling them
                // leaves the user's templates as they are. This returns null when the user has no
                // style list at all.
                return EntityCache.Business.UserInformationBusiness.Get().AndroidPrintStyles?.
                     Where(p => p.PrintType == PrintType.AggrtegatedList).Select(p => EntityCache.Mapping.BusinessMappers.AndroidPrintStyleMapper.Instance.Map(p)).ToList();
            }
            catch (Exception thrown_exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(thrown_exception, "", "AggrtegatedPrintStyle");
                return null;
            }
            finally
            {
                pr.Dispose();
            }
        }

        /// <summary>
        /// Set OUTERROW and ROW tags with document rows and their detail rows
        /// </summary>
        /// <param name="data"></param>
        /// <param name="sanads"></param>
        /// <returns></returns>
        static string SetTafsilParameters_Aghlam2(string data, IEnumerable<GardeshHesabBusiness> sanads)
        {
            // Expands a two-level template: the OUTERROW block is repeated once per document, and
            // inside it the ROW block is repeated once per detail line of that document.
            PerfMonitor pr = new PerfMonitor("SetTafsilParameters_Aghlam2");
            try
            {
                string newdata = "";
                // The character class limits what may appear between the tags to the listed
                // characters, so any other character inside the block prevents a match. The star
                // is greedy, so the match runs to the last closing tag it can reach.
                CLSRegex rgstart = new CLSRegex(data, @"<OUTERROW>[░▒▓│┤╡╢╖╕╣║╗╝╜╛┐└┴┬├─┼╞╟╚╔╩╦╠═╬╧╨╤╥╙╘╒╓╫╪┘┌█▄▌▐▀:=""a-zA-Z|,*0-9-></
                 ضصثقفغعهخحجچپشسیبلاتنمکگظطزرذدئوژءآ:]*</OUTERROW>");
                // outerrow is the block's inner text, used as the per-document template, while
                // pattern_outerrow keeps the whole tagged block so it can be replaced in data at
                // the end.
                string outerrow = rgstart.SuccessfullMatch.Replace("<OUTERROW>", "").Replace("</OUTERROW>", "");
                string pattern_outerrow = rgstart.SuccessfullMatch;
                //  سطر های داخلی 
                CLSRegex rgstart2 = new CLSRegex(data, @"<ROW>[[░▒▓│┤╡╢╖╕╣║╗╝╜╛┐└┴┬├─┼╞╟╚╔╩╦╠═╬╧╨╤╥╙╘╒╓╫╪┘┌█▄▌▐▀:=""a-zA-Z|,*0-9-></
                 ضصثقفغعهخحجچپشسیبلاتنمکگظطزرذدئوژءآ:]*</ROW>");
                // The ROW block is searched for in the whole template, but its full tagged text is
                // later looked up inside outerrow, so it expands only when it lies within the
                // OUTERROW block.
                string row = rgstart2.SuccessfullMatch.Replace("<ROW>", "").Replace("</ROW>", "");
                string pattern_row = rgstart2.SuccessfullMatch;
                #region Inner Rows
                // One counter numbers the documents, and detail rows take their parent's number,
                // so the three details of the second document all show Radif 2.
                short rowNumber = 1;
                if (sanads != null && sanads.Any())
                {
                    foreach (GardeshHesabBusiness item in sanads)
                    {
                        int lastindex = outerrow.IndexOf(pattern_row);
                        string tempdata = outerrow;
                        // A document with no detail rows gets an empty ROW block, and its own
                        // outer-row placeholders are still filled.
                        string tafsilouterline = "";
                        // Each detail row fills its own copy of the ROW template with
                        // GetFactorDesc text, DateSh and a RowSum of Credit minus Debit; for
                        // example, credit 0 and debit 120000 give -120000.
                        if (item.TafsiliItems.Count > 0)
                        {
                            foreach (var item2 in item.TafsiliItems)
                            {
                                string rowdata = row;
                                rowdata = ParameterReplacement.SetParameter_StringImage("Radif", rowNumber.ToString(), rowdata);
                                rowdata = ParameterReplacement.SetParameter_StringImage("RowDesc", GetFactorDesc(item2), rowdata);
                                rowdata = ParameterReplacement.SetParameter_StringImage("Date", item2.DateSh, rowdata);
                                rowdata = ParameterReplacement.SetParameter_DecimalImage("RowSum", item2.Credit - item2.Debit, rowdata);
                                // The first filled row starts the block and later ones are
                                // appended, so the details appear in TafsiliItems order with
                                // nothing between them.
                                if (string.IsNullOrEmpty(tafsilouterline))
                                    tafsilouterline = string.Copy(rowdata);
                                else
                                    tafsilouterline += string.Copy(rowdata);
                            }
                        }
                        // The ROW block is replaced by the filled details before the outer
                        // placeholders are filled, because filling could change the block's text
                        // so that it no longer equals pattern_row. A blank outer template skips
                        // this step.
                        if (tempdata.Trim() != "")
                            tempdata = tempdata.Replace(pattern_row, tafsilouterline);

                        tempdata = ParameterReplacement.SetParameter_StringImage("Radif", rowNumber.ToString(), tempdata);
                        // The outer row shows the document's own AutoDescriptionShort value rather
                        // than GetFactorDesc, and its RowSum uses the same Credit-minus-Debit sign
                        // as the detail rows.
                        tempdata = ParameterReplacement.SetParameter_StringImage("RowDesc", item.AutoDescriptionShort, tempdata);
                        tempdata = ParameterReplacement.SetParameter_StringImage("Date", item.DateSh, tempdata);
                        // The Time placeholder receives Date.ToShortDateString, a date formatted
                        // by the current culture, while the Date placeholder receives DateSh.
                        tempdata = ParameterReplacement.SetParameter_StringImage("Time", item.Date.ToShortDateString(), tempdata);
                        tempdata = ParameterReplacement.SetParameter_DecimalImage("RowSum", item.Credit - item.Debit, tempdata);

                        // Documents are joined in sanads order; if the text built so far is only
                        // whitespace, it is replaced rather than appended to.
                        if (newdata.Trim() == "")
                            newdata = tempdata;
                        else
                            newdata += tempdata;
                        rowNumber++;
                    }
                }
                #endregion
                // When the OUTERROW match is null or blank, the template comes back unchanged and
                // the built rows are dropped. Otherwise every occurrence of the matched block is
                // replaced by all the document rows, and a null or empty sanads removes the block.
                if (pattern_outerrow == null || pattern_outerrow.Trim() == "")
                    return data;
                else
                    return data.Replace(pattern_outerrow, newdata);
            }
            catch (Exception thrown_exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(thrown_exception, "", "SetTafsilParameters_Aghlam2");
                return null;
            }
            finally
            {
                pr.Dispose();
            }
        }
        /// <summary>
        /// Set ROW tags with document rows
        /// </summary>
        /// <param name="data"></param>
        /// <param name="sanads"></param>
        /// <returns></returns>
        static string SetAggregatedParameters_Aghlam2(string data, IEnumerable<GardeshHesabBusiness> sanads)
        {
            // Expands a single-level template: the ROW block is repeated once per document, with
            // no detail lines.
            PerfMonitor pr = new PerfMonitor("SetAggregatedParameters_Aghlam2");
            try
            {
                string newdata = "";
                // Uses the same pattern as the Tafsil ROW search, applied to the whole template.
                CLSRegex rgstart2 = new CLSRegex(data, @"<ROW>[[░▒▓│┤╡╢╖╕╣║╗╝╜╛┐└┴┬├─┼╞╟╚╔╩╦╠═╬╧╨╤╥╙╘╒╓╫╪┘┌█▄▌▐▀:=""a-zA-Z|,*0-9-></
                 ضصثقفغعهخحجچپشسیبلاتنمکگظطزرذدئوژءآ:]*</ROW>");
                string row = rgstart2.SuccessfullMatch.Replace("<ROW>", "").Replace("</ROW>", "");
                string pattern_row = rgstart2.SuccessfullMatch;
                #region Inner Rows
                short rowNumber = 1;
                if (sanads != null && sanads.Any())
                {
                    foreach (GardeshHesabBusiness item in sanads)
                    {
                        string rowdata = row;
                        // Each document fills a copy of the ROW template with its number, its
                        // AutoDescriptionShort value, DateSh, and the culture-formatted short date
                        // for Time.
                        rowdata = ParameterReplacement.SetParameter_StringImage("Radif", rowNumber.ToString(), rowdata);
                        rowdata = ParameterReplacement.SetParameter_StringImage("RowDesc", item.AutoDescriptionShort, rowdata);
                        rowdata = ParameterReplacement.SetParameter_StringImage("Date", item.DateSh, rowdata);
                        rowdata = ParameterReplacement.SetParameter_StringImage("Time", item.Date.ToShortDateString(), rowdata);
                        // RowSum here is Debit minus Credit, the reverse sign of the Tafsil rows:
                        // debit 500 and credit 200 give 300 here but -300 there.
                        rowdata = ParameterReplacement.SetParameter_DecimalImage("RowSum", item.Debit - item.Credit, rowdata);
                        if (newdata.Trim() == "")
                            newdata = rowdata;
                        else
                            newdata += rowdata;
                        // Numbering starts at 1 and rises by one per document in sanads order. A
                        // null or empty sanads leaves newdata empty, so the ROW block is replaced
                        // by nothing.
                        rowNumber++;
                    }
                }
                #endregion
                // A null or blank ROW match returns the template unchanged; otherwise every
                // occurrence of the block is replaced by the built rows.
                if (pattern_row == null || pattern_row.Trim() == "")
                    return data;
                else
                    return data.Replace(pattern_row, newdata);
            }
            catch (Exception thrown_exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(thrown_exception, "", "SetAggregatedParameters_Aghlam2");
                return null;
            }
            finally
            {
                pr.Dispose();
            }

        }
        #endregion

    }
}
