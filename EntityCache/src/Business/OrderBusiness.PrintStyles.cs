/*
 * Turns the user's stored print templates into finished printouts for this order.
 * GetFilledPrintStyles drives the work: GetPrintStyles fetches the templates for the print type
 * derived from FactorType and decodes their HTML escapes, and each style is then filled by either
 * the image filler or the text filler. Both fillers replace named placeholders with order,
 * customer, company and reception values. The image filler also expands the <ROW> block once per
 * line item. Each style's Html is rewritten in place, and each method logs its own exceptions
 * instead of throwing them.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using EntityCache.Business.Accounting;
using EntityCache.Entities;
using EntityCache.Interfaces;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Settings.Accounting;
using PacketParser.Print;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Business
{
    public partial class OrderBusiness : Serializable<OrderBusiness>, IOrder
    {
        #region #Print

        /// <summary>
        /// Returns the user's Android print styles for this order's print type, with their Html
        /// unescaped. It returns null when there is no user information, when that returns no list,
        /// or when any step throws.
        /// </summary>
        public List<AndroidPrintStyle> GetPrintStyles()
        {
            using (var p = new PerfMonitor(nameof(GetPrintStyles)))
            {
                try
                {
                    // GetPrintType chooses which templates are requested, so FactorType decides
                    // the document layout.
                    List<AndroidPrintStyle> styles = UserInformationBusiness.Get()?.GetAndroidPrintStyles(GetPrintType());
                    // A null list goes straight back to the caller without filtering or decoding.
                    if (styles == null) return styles;
                    // Temporary orders are limited to image-format templates. Text templates are
                    // dropped before decoding.
                    if (IsTemp)
                        styles = styles.Where(w => w.PrintFormat == PrintFormat.Image).ToList();

                    // The decoded Html is assigned back onto each style object, so the returned
                    // list holds the modified items.
                    foreach (var item in styles)
                    {
                        // The stored template arrives HTML-escaped. "&amp;" is decoded last, so a
                        // literal "&amp;lt;" becomes "&lt;" and is not turned into "<" twice.
                        item.Html = item.Html.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'")
                                  .Replace("&amp;", "&");
                    }
                    return styles;
                }
                catch (Exception ex)
                {
                    // Failures are logged and reported as a null list. The caller sees no
                    // exception.
                    ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds the print styles and fills each one with this order's data. Image templates also
        /// receive a pixel width. Both kinds receive the reception total, which is 0 when there is
        /// no Reception.
        /// </summary>
        public List<AndroidPrintStyle> GetFilledPrintStyles()
        {
            using (var p = new PerfMonitor(nameof(GetFilledPrintStyles)))
            {
                try
                {
                    // The width falls back to 550 when the user, settings or print settings are
                    // missing. The next check also maps an explicit 0 to 550. For example, a
                    // PrintWidth of 384 stays 384, while null or 0 gives 550.
                    int sizeForPrint = UserAccBusiness.CurrentUser?.Settings?.Print?.PrintWidth ?? 550;
                    if(sizeForPrint == 0)
                        sizeForPrint = 550;
                    var styles = GetPrintStyles();
                    foreach (var item in styles)
                    {
                        // The format decides the filler. Only image templates get the width, font,
                        // display-toggle and item-row handling.
                        if (item.PrintFormat == PrintFormat.Image)
                        {
                            FillPrintStyleImage(item, Reception?.Sum ?? 0, sizeForPrint);
                        }
                        else
                        {
                            FillPrintStyleText(item, Reception?.Sum ?? 0);
                        }
                    }

                    return styles;
                }
                catch (Exception ex)
                {
                    // Any exception thrown by a filler outside its own try block, such as a null
                    // style, ends up here and makes the whole result null.
                    ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }


        /// <summary>
        /// Maps the document type to a print type. Sale maps to Factor. SalePreOrder and any value
        /// not listed fall through to PreFactor.
        /// </summary>
        PrintType GetPrintType()
        {
            switch (this.FactorType)
            {
                case Document.Return:
                    return PrintType.Return;
                case Document.SaleSubtraction:
                    return PrintType.SaleSubtraction;
                case Document.ReturnSubtraction:
                    return PrintType.ReturnSubtraction;
                case Document.Sale:
                    return PrintType.Factor;
                case Document.Order:
                    return PrintType.Order;
                case Document.SalePreOrder:
                default:
                    return PrintType.PreFactor;
            }
        }

        /// <summary>
        /// Fills an image template's placeholders one after another, each call returning the new
        /// Html. A null style throws before the try block, so GetFilledPrintStyles catches it. An
        /// empty Html is returned unchanged.
        /// </summary>
        void FillPrintStyleImage(AndroidPrintStyle style, decimal receptionSum, int widthPx)
        {
            if (style == null)
                throw new ArgumentNullException();
            if (string.IsNullOrEmpty(style.Html))
                return;
            using (var p = new PerfMonitor(nameof(FillPrintStyleImage)))
            {
                try
                {
                    var cusInfo = this.CusInfo;
                    var companyInfo = LocalSettingBusiness.Settings.CompanyInfo;
                    // The primary quantities are summed and formatted with N0. The secondary V2Qt
                    // values are summed separately, and null V2Qt values do not count toward that
                    // total.
                    var sumQuantity = ListKala.Sum(s => s.Quantity).ToString("N0");
                    var sumQuantity2 = ListKala.Sum(s => s?.V2Qt);
                    style.Html = ParameterReplacement.SetParameter_StringImage("WidthPx", $"{widthPx}px", style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage(nameof(companyInfo.CompanyInfo), companyInfo.CompanyInfo, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage(nameof(Description), Description, style.Html);
                    // When the secondary total is positive, both totals print on two lines. For
                    // example, a primary sum of 5 and a V2Qt sum of 1.25 give "5<br/>1/25".
                    // Otherwise only the primary total is shown.
                    style.Html = ParameterReplacement.SetParameter_StringImage("CollectItems", sumQuantity2 > 0 ? sumQuantity + "<br/>" + ToStr(sumQuantity2) : sumQuantity, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("RowCount", this.ListKala.Count.ToString("N0"), style.Html);
                    // Font sizes default to 40px for the head and 20px for the body when the user
                    // setting is null. CurrentUser is read here without a null check.
                    style.Html = ParameterReplacement.SetParameter_StringImage("HeadFont", UserAccBusiness.CurrentUser.Settings.Print.HeadFont ?? $"{40}px", style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("BodyFont", UserAccBusiness.CurrentUser.Settings.Print.BodyFont ?? $"{20}px", style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage(nameof(FactorType), PacketParser.Utilities.GetDisplay(FactorType), style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("NO", Id2.ToString(), style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage(nameof(Date), this.DateSh, style.Html);
                    // Hour and minute are not zero-padded, so 09:05 prints as "9:5".
                    style.Html = ParameterReplacement.SetParameter_StringImage("Time", (Date.Hour.ToString() + ":" + Date.Minute.ToString()), style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("CodeCus", cusInfo.Code, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("CusName", cusInfo.FullName, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("TelWithTitle", cusInfo.PrintTelWithLabel, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("AddWithTitle", cusInfo.PrintAddWithLabel, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("Add1", cusInfo.Address1, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("Add2", cusInfo.Address2, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepComTitle", companyInfo.CompanyTitle, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepComEmail", companyInfo.CompanyEmail, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepComZip", companyInfo.CompanyZip, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepFax", companyInfo.Fax, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepAddWithTitle", UserInformationBusiness.Get().PrintDepAddWithTitle, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepAdd", companyInfo.Address, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepTel", companyInfo.Telephone, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepTelWithTitle", UserInformationBusiness.Get().PrintDepTelWithTitle, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepWebsite", companyInfo.WebSite, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepMob", companyInfo.Mobile, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepWebAbout", companyInfo.Web_Pages_About, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("DepWebContact", companyInfo.Web_Pages_ContactUS, style.Html);
                    // The final argument is true for balance-style values and false for plain
                    // amounts. The balance-style values are AfterAccount, BeforeAccount,
                    // CurrentAccount, Factor_Rem and BeforAddFactorSum.
                    style.Html = ParameterReplacement.SetParameter_DecimalImage(nameof(AfterAccount), AfterAccount, style.Html, true);
                    style.Html = ParameterReplacement.SetParameter_DecimalImage(nameof(BeforeAccount), BeforeAccount, style.Html, true);
                    style.Html = ParameterReplacement.SetParameter_DecimalImage("CurrentAccount", cusInfo.Account, style.Html, true);
                    style.Html = ParameterReplacement.SetParameter_DecimalImage(nameof(Keraye), this.Keraye, style.Html, false);
                    style.Html = ParameterReplacement.SetParameter_DecimalImage("DiscountSum", this.DiscountRows, style.Html, false);
                    // The SumKhadamat placeholder is always filled with 0.
                    style.Html = ParameterReplacement.SetParameter_DecimalImage(nameof(SumKhadamat), 0, style.Html, false);
                    style.Html = ParameterReplacement.SetParameter_DecimalImage(nameof(SumKala), this.SumKala, style.Html, false);
                    // The TotalSum placeholder receives this.Sum, not the TotalSum property.
                    style.Html = ParameterReplacement.SetParameter_DecimalImage(nameof(TotalSum), this.Sum, style.Html, false);
                    style.Html = ParameterReplacement.SetParameter_DecimalImage(nameof(Discount), this.Discount, style.Html, false);
                    // The remainder is the order sum minus what was received. For example, a Sum
                    // of 1,000,000 with a reception of 400,000 prints 600,000.
                    style.Html = ParameterReplacement.SetParameter_DecimalImage("Factor_Rem", this.Sum - receptionSum, style.Html, true);
                    style.Html = ParameterReplacement.SetParameter_DecimalImage("Reception_Sum", receptionSum, style.Html, false);
                    style.Html = ParameterReplacement.SetParameter_DecimalImage("Sum_Naghd", Reception?.SumNaghd ?? 0, style.Html, false);
                    style.Html = ParameterReplacement.SetParameter_DecimalImage("Sum_Check", Reception?.SumCheck ?? 0, style.Html, false);
                    style.Html = ParameterReplacement.SetParameter_DecimalImage("Sum_Havale", Reception?.SumBank ?? 0, style.Html, false);
                    // Derived as BeforeAccount minus Sum. For example, 1,500,000 - 1,000,000
                    // prints 500,000.
                    style.Html = ParameterReplacement.SetParameter_DecimalImage("BeforAddFactorSum", this.BeforeAccount - this.Sum, style.Html, true);
                    // Display is set to "block" only when the order's Date is more than 30 seconds
                    // in the past. For a newer order the placeholder is left in the Html.
                    if ((DateTime.Now - Date).TotalSeconds > 30)
                        style.Html = ParameterReplacement.SetParameter_StringImage("Display", "block", style.Html);
                    // DisplayImage becomes "inline" only for temporary orders whose TotalSum is
                    // positive.
                    if (IsTemp && this.TotalSum > 0)
                        style.Html = ParameterReplacement.SetParameter_StringImage("DisplayImage", "inline", style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage(nameof(FactorFooterLabel), this.FactorFooterLabel, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage(nameof(FactorFooterValue), this.FactorFooterValue, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("FooterString", LocalSettingBusiness.Settings.printSettings.GetFooterString(style.PrintType), style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringImage("RecPaySummary",
                        ReceptionSummary + PaymentSummary, style.Html);
                    // HasDiscount becomes "display:none;" when TotalDiscount is zero or negative.
                    // With a positive discount the placeholder is left as is.
                    if (TotalDiscount <= 0)
                        style.Html = ParameterReplacement.SetParameter_StringImage("HasDiscount", "display:none;", style.Html);


                    #region [- Aghlam -]
                    // Item rows are built and spliced in only after all the header values are set.
                    SetParameters_AghlamImage(style);
                    #endregion

                    #region [- HideDiscountColumn -]
                    // The discount column is hidden when no line item has a DiscountPercent above
                    // 0. Otherwise the placeholder is cleared to an empty string.
                    style.Html = ParameterReplacement.SetParameter_StringImage("HideDiscountColumn", (this.ListKala.Count(w => w.DiscountPercent > 0) == 0) ? "display:none;" : "", style.Html);
                    #endregion

                    #region [- Reception -]
                    // The reception section is filled only when the order is linked to a
                    // reception, meaning ReceptionGuid is not empty.
                    if (!this.ReceptionGuid.Equals(Guid.Empty)) SetParameters_ReceptionImage(style);
                    #endregion


                }
                catch (Exception ex)
                {
                    // Because style.Html is reassigned after every step, a failure leaves the
                    // replacements made so far in place and the rest unfilled.
                    ErrorLogInstance.StartLog(ex, "GeneratePrintText", nameof(FillPrintStyleImage));
                }
            }
        }

        /// <summary>
        /// Formats the secondary-unit total. Null gives an empty string. Otherwise the value is
        /// rounded to 3 decimals and any "." is replaced with "/", so 2.34567 becomes "2/346".
        /// Under a culture whose decimal separator is not "." the replace has no effect.
        /// </summary>
        string ToStr(double? sumQuantity2)
        {
            if (sumQuantity2 == null)
                return "";
            return Math.Round(sumQuantity2.Value, 3).ToString().Replace(".", "/");
        }

        /// <summary>
        /// The text-template counterpart of FillPrintStyleImage, using the same null and empty
        /// handling. It has no width, font, FactorType, Description, display-toggle or
        /// discount-visibility placeholders, and the decimal setter takes no flag. The whole result
        /// is lowercased at the end.
        /// </summary>
        void FillPrintStyleText(AndroidPrintStyle style, decimal receptionSum)
        {
            if (style == null)
                throw new ArgumentNullException();
            if (string.IsNullOrEmpty(style.Html))
                return;
            using (var p = new PerfMonitor(nameof(FillPrintStyleText)))
            {
                try
                {
                    var cusInfo = this.CusInfo;
                    var companyInfo = LocalSettingBusiness.Settings.CompanyInfo;

                    // Unlike the image path, CollectItems here carries only the primary quantity
                    // total, with no secondary-unit line.
                    style.Html = ParameterReplacement.SetParameter_StringText("CollectItems", ListKala.Sum(s => s.Quantity).ToString("N0"), style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText(nameof(companyInfo.CompanyInfo), companyInfo.CompanyInfo, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("RowCount", this.ListKala.Count.ToString("N0"), style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("NO", Id2.ToString(), style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText(nameof(Date), this.DateSh, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("Time", (Date.Hour.ToString() + ":" + Date.Minute.ToString()), style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("CodeCus", cusInfo.Code, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("CusName", cusInfo.FullName, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("TelWithTitle", cusInfo.PrintTelWithLabel, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("AddWithTitle", cusInfo.PrintAddWithLabel, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("Add1", cusInfo.Address1, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("Add2", cusInfo.Address2, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepComTitle", companyInfo.CompanyTitle, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepComEmail", companyInfo.CompanyEmail, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepComZip", companyInfo.CompanyZip, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepFax", companyInfo.Fax, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepAdd", companyInfo.Address, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepAddWithTitle", UserInformationBusiness.Get().PrintDepAddWithTitle, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepTel", companyInfo.Telephone, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepTelWithTitle", UserInformationBusiness.Get().PrintDepTelWithTitle, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepWebsite", companyInfo.WebSite, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepMob", companyInfo.Mobile, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepWebAbout", companyInfo.Web_Pages_About, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("DepWebContact", companyInfo.Web_Pages_ContactUS, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText(nameof(AfterAccount), AfterAccount, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText(nameof(BeforeAccount), BeforeAccount, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText("CurrentAccount", cusInfo.Account, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText(nameof(Keraye), this.Keraye, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText("DiscountSum", this.DiscountRows, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText(nameof(SumKhadamat), 0, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText(nameof(SumKala), this.SumKala, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText(nameof(TotalSum), this.Sum, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText(nameof(Discount), this.Discount, style.Html);
                    // Same derivation as the image path: Sum minus the reception total.
                    style.Html = ParameterReplacement.SetParameter_DecimalText("Factor_Rem", this.Sum - receptionSum, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText("Reception_Sum", receptionSum, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText("Sum_Naghd", Reception?.SumNaghd ?? 0, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText("Sum_Check", Reception?.SumCheck ?? 0, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText("Sum_Havale", Reception?.SumBank ?? 0, style.Html);
                    style.Html = ParameterReplacement.SetParameter_DecimalText("BeforAddFactorSum", this.BeforeAccount - this.Sum, style.Html);
                    style.Html = ParameterReplacement.SetParameter_StringText("FooterString", LocalSettingBusiness.Settings.printSettings.GetFooterString(style.PrintType), style.Html);

                    #region [- Aghlam -]
                    // The text item-row expansion runs after the header values and before the
                    // reception section.
                    SetParameters_AghlamText(style);
                    #endregion

                    #region [- Reception -]
                    // The reception text section is added only when ReceptionGuid is not empty.
                    if (!this.ReceptionGuid.Equals(Guid.Empty)) SetParameters_ReceptionText(style);
                    #endregion

                    // Lowercasing covers the filled values as well as the markup, so Latin-script
                    // names and addresses print in lowercase.
                    style.Html = style.Html.ToLower();


                }
                catch (Exception ex)
                {
                    // As in the image path, replacements made before a failure are kept.
                    ErrorLogInstance.StartLog(ex, "GeneratePrintText", nameof(FillPrintStyleText));
                }
            }
        }


        /// <summary>
        /// Expands the item-row block of an image template. The matched &lt;ROW&gt;...&lt;/ROW&gt;
        /// text, with its tags removed, serves as a per-item template. One filled copy is made per
        /// line item, and the copies, joined by newlines, replace the whole block including its
        /// tags.
        /// </summary>
        void SetParameters_AghlamImage(AndroidPrintStyle style)
        {
            using (var p = new PerfMonitor(nameof(SetParameters_AghlamImage)))
            {
                try
                {
                    var AghlamValues = "";
                    #region [- RegularExpractions -]
                    // The character class lists every character allowed inside the block, and it
                    // includes '<', '>' and '/'. Because the star is greedy, the match runs from
                    // the first <ROW> to the last </ROW> that can be reached. A character outside
                    // the class, such as '.', '(' or '#', inside the block prevents the match.
                    var rgx = new ClsRegex(style.Html, "<ROW>[░▒▓│┤╡╢╖╕╣║╗╝╜╛┐└┴┬├─┼╞╟╚╔╩╦╠═╬╧╨╤╥╙╘╒╓╫╪┘┌█▄▌▐▀:=\"a-zA-Z|;,*0-9-></ضصثقفغعهخحجچپشسیبلاتنمکگظطزرذدئوژءآ\r\n ]*</ROW>");
                    // With no match, this template is empty, and the replacement at the end is
                    // skipped.
                    var AghlamTemplate = rgx.SuccessfullMatch.Replace("<ROW>", "").Replace("</ROW>", "");
                    var AghlamReplaceTemplate = rgx.SuccessfullMatch;
                    #endregion
                    // Row numbers start at 1 and increase by one per item, giving 1, 2, 3 and so
                    // on.
                    short radif = 1;
                    // The culture actually created is fa-IR. It is used only for formatting V2QT
                    // below.
                    var enUSCulture = System.Globalization.CultureInfo.CreateSpecificCulture("fa-IR");
                    #region [-KalaList-]
                    // With no items, AghlamValues stays empty, so the matched block is replaced by
                    // nothing and the rows disappear.
                    if (this.ListKala != null && this.ListKala.Count > 0)
                    {
                        foreach (var kala in this.ListKala)
                        {
                            #region [-Values-]
                            var prd = kala.PrdInfo;
                            var AghlamValue = AghlamTemplate;
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("RowDesc", kala.RowDescriptionForPrint, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("RowTechI1", prd.T1, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("RowTechI2", prd.T2, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("RowTechI3", prd.T3, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("RowTechI4", prd.T4, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("RowTechI5", prd.T5, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("RowTechI6", prd.T6, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("RowTechI7", prd.T7, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("RowTechI8", prd.T8, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("Radif", radif.ToString(), AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("PRDCode", prd.IdProduct, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("PRDName", prd.Name, AghlamValue);

                            // RowDiscountPercent is filled only when the item has a discount
                            // percent string. It shows the percent, a line break and the discount
                            // amount. Otherwise the placeholder is left in the row.
                            if (!string.IsNullOrEmpty(kala.DiscountPercentString))
                                AghlamValue = ParameterReplacement.SetParameter_StringImage("RowDiscountPercent", kala.DiscountPercentString + "%<br/>" + kala.DiscountString, AghlamValue);

                            AghlamValue = ParameterReplacement.SetParameter_StringImage("QT", kala.QuantityString, AghlamValue);
                            // The secondary quantity with its unit name is shown only when the
                            // item has a VGuid and a V2Qt value. Otherwise QT2 is cleared to an
                            // empty string.
                            if (kala.VGuid != Guid.Empty && kala.V2Qt != null)
                                AghlamValue = ParameterReplacement.SetParameter_StringImage("QT2", kala.V2QtString + prd.V2Name, AghlamValue);
                            else
                                AghlamValue = ParameterReplacement.SetParameter_StringImage("QT2", string.Empty, AghlamValue);

                            AghlamValue = ParameterReplacement.SetParameter_StringImage("QtForDisplay", kala.QuantityForPrint, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("QtWithVahed", kala.QtWithVahedPrint(prd), AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_DecimalImage("UnitPrice", kala.Price, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_DecimalImage("RowDiscount", kala.Discount, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_DecimalImage("RowSum", kala.RowSum, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("VahedName", prd.VahedName, AghlamValue);
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("VahedName2", prd.V2Name, AghlamValue);
                            // V2QT comes from the product's V2Qt, not the line item's, and is
                            // formatted with N0 in the fa-IR culture.
                            AghlamValue = ParameterReplacement.SetParameter_StringImage("V2QT", kala.PrdInfo.V2Qt.ToString("N0", enUSCulture), AghlamValue);
                            // The first row is taken as is, and later rows are appended after a
                            // newline, so there is no leading newline.
                            if (AghlamValues.Trim() == "")
                                AghlamValues = AghlamValue;
                            else
                                AghlamValues = AghlamValues + "\n" + AghlamValue;
                            radif = (short)(radif + 1);
                            #endregion
                        }
                    }
                    #endregion
                    // The replacement uses the full match including the <ROW> tags, so the tags do
                    // not remain in the output.
                    if (!string.IsNullOrEmpty(AghlamReplaceTemplate)) style.Html = style.Html.Replace(AghlamReplaceTemplate, AghlamValues);

                }
                catch (Exception ex)
                {
                    // style.Html is assigned only in that final replacement, so a failure while
                    // building rows leaves the Html unchanged.
                    ErrorLogInstance.StartLog(ex, nameof(SetParameters_AghlamImage), nameof(SetParameters_AghlamImage));
                }
            }
        }
        #endregion
    }
}
