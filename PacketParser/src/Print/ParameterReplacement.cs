/*
 * Fills named placeholder tags in a print template with values. For fixed-width text,
 * SetParameter_StringText uses ClsRegex to find a tag shaped like <NAME,length,align,modifier/>,
 * applies an optional sign modifier through AddPrintModifier, then shortens or space-pads the
 * value to the declared length. SetParameter_DecimalText formats a number first and hands the
 * result to it. For graphic output, SetParameter_StringImage swaps a bare <NAME/> tag for the
 * value unchanged, and SetParameter_DecimalImage formats with the fa-IR number format before
 * delegating. Each method replaces the text of the first matched tag, logs exceptions and returns
 * the template.
 */
using System;

using System.Globalization;
using System.Linq;
using PacketParser.Entities;
using static PacketParser.Entities.WebErrorLog;

namespace PacketParser.Print
{
    public static class ParameterReplacement
    {
        /// <summary>
        /// Rewrites value according to cls.PrintModifier; mod is only checked for being empty. ABS
        /// drops the sign of a negative number. DEC appends the full Persian creditor or debtor
        /// word to positive or negative numbers, DECSHORT appends the two-letter forms, and zero
        /// becomes the Persian settled phrase. Unknown modifiers leave value unchanged.
        /// </summary>
        private static string AddPrintModifier(string mod, string value, ClsRegex cls)
        {


            PerfMonitor pm = new PerfMonitor();
            try
            {
                if (mod == "") return value;
                try
                {

                    // Text that does not parse leaves number at 0, so under DEC or DECSHORT it
                    // takes the zero branch. Positive values keep their original text and only
                    // gain a suffix. For example, "-1500" with DEC becomes "1,500" plus the debtor
                    // word under comma grouping.
                    decimal.TryParse(value, out decimal number);
                    bool negative = number < 0;
                    number = Math.Abs(number);
                    if (cls.PrintModifier == "ABS")
                    {
                        if (negative)
                        {
                            value = number.ToString("N0");
                        }
                    }
                    else if (cls.PrintModifier == "DECSHORT")
                    {
                        if (!negative && number != 0)
                        {
                            value += " " + "بس";
                        }
                        else if (negative)
                        {
                            value = number.ToString("N0");
                            value += " " + "بد";
                        }
                        else
                        {
                            value = "بی حساب";
                        }
                    }
                    else if (cls.PrintModifier == "DEC")
                    {
                        if (!negative && number != 0)
                        {
                            value += " " + "بستانکار";
                        }
                        else if (negative)
                        {
                            value = number.ToString("N0");
                            value += " " + "بدهکار";
                        }
                        else
                        {
                            value = "بی حساب";
                        }
                    }

                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex);
                }


                return value;
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                pm.Dispose("");
            }

        }


        /// <summary>
        /// جایگذاری متن با طول ثابت در چاپگر ماتریس نقطه ای
        /// </summary>
        public static string SetParameter_StringText(string parameterName, string parameterValue, string data)
        {
            PerfMonitor pm = new PerfMonitor();
            try
            {
                // An empty template yields "" without any matching.
                if (string.IsNullOrEmpty(data)) return "";
                string parameterValueOrg = parameterValue;
                // data is reassigned here, so the whole returned template is upper-cased, not just
                // the tag.
                data = data.ToUpper();
                if (string.IsNullOrEmpty(parameterValue))
                    parameterValue = "";

                // Pattern: the name, a digit count, R, C or L, optional commas, optional letters
                // captured as printMod, optional whitespace, then "/>". For "<PRICE,10,R,DEC/>"
                // this gives Len 10, Align R and PrintModifier DEC.
                ClsRegex ClsRegexObj = new ClsRegex(data, "<" + parameterName.ToUpper() + ",[0-9]+,[RCL][,]*(?<printMod>[a-zA-Z]*)[\\s]*/>");
                if (ClsRegexObj.SuccessfullMatch.Trim() != "")
                {
                    string newRecord = parameterValue;
                    newRecord = AddPrintModifier(ClsRegexObj.PrintModifier, newRecord, ClsRegexObj);
                    newRecord = newRecord.Replace(Text.DecimalPoint, ",");
                    // An over-long value is shortened in stages. Spaces are always removed, and
                    // each later stage runs only while the value is still too long: remove commas,
                    // shorten the DEC words, drop two characters, cut to Len. Example: -1234567
                    // under DEC with Len 10 starts as "1,234,567" plus the six-letter debtor word
                    // (16 characters). It loses spaces (15) and commas (13), then becomes
                    // "1234567" plus the two-letter form (9), and is padded to 10.
                    if (ClsRegexObj.Len > 0 && newRecord.Length > ClsRegexObj.Len)
                    {
                        newRecord = newRecord.Replace(" ", "");
                        if (newRecord.Length > ClsRegexObj.Len)
                        {
                            newRecord = newRecord.Replace(",", "");
                        }
                        if (newRecord.Length > ClsRegexObj.Len && ClsRegexObj.PrintModifier == "DEC")
                        {
                            newRecord = newRecord.Replace("بدهکار", "بد");
                            newRecord = newRecord.Replace("بستانکار", "بس");
                        }
                        if (newRecord.Length > ClsRegexObj.Len)
                        {
                            if (ClsRegexObj.PrintModifier == "DEC" || ClsRegexObj.PrintModifier == "DECSHORT")
                            {
                                // When the label is already the two-letter form, this removes it
                                // entirely.
                                newRecord = newRecord.Substring(0, newRecord.Length - 2);
                            }
                        }
                        if (newRecord.Length > ClsRegexObj.Len)
                        {
                            newRecord = newRecord.Substring(0, ClsRegexObj.Len);
                        }
                        // Pads on the right so the field is exactly Len characters wide.
                        if (newRecord.Length < ClsRegexObj.Len)
                        {
                            int count = ClsRegexObj.Len - newRecord.Length;
                            for (int i = 0; i < count; i++)
                            {
                                newRecord += " ";
                            }
                        }

                    }
                    else
                    {
                        // Values that already fit, or that have Len 0, are padded on the right up
                        // to Len. With Len 0 the loop never runs and the value is left as is.
                        int Len = newRecord.Length;
                        // For PRDName values containing the Persian lam-alef pair, one fewer space
                        // is added, so the field ends one character short of Len.
                        if (parameterName == "PRDName" && parameterValueOrg.Contains("لا"))
                        {
                            Len--;
                        }
                        for (int i = 0; i < ClsRegexObj.Len - Len; i++)
                        {
                            newRecord += " ";
                        }
                    }


                    // Replaces every occurrence of the exact matched tag text in the template.
                    data = data.Replace(ClsRegexObj.SuccessfullMatch, newRecord);
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex, "parameterName:" + parameterName + "//parameterValue:" + parameterValue + "//data:" + data);
            }
            finally
            {
                pm.Dispose("");
            }
            return data;
        }

        /// <summary>
        /// جایگذاری عدد در چاپگر ماتریس نقطه ای
        /// </summary>
        public static string SetParameter_DecimalText(string parameterName, decimal parameterValue, string data)
        {
            // Formats the number with no decimals and with group separators. It then maps Text's
            // group separator to a comma and its decimal point to a slash, and places the result
            // as fixed-width text.
            PerfMonitor pm = new PerfMonitor();
            try
            {
                string decimalSpaper = Text.decimalSeprator;
                string decimalpoint = Text.DecimalPoint;
                string result = parameterValue.ToString("N0");
                if (decimalSpaper != "")
                    result = result.Replace(decimalSpaper, ",");
                if (decimalpoint != "")
                    result = result.Replace(decimalpoint, "/");
                data = SetParameter_StringText(parameterName, result, data);
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex, "SetParameter_Decimal/ParameterName:" + parameterName + "/ParameterValue:" + parameterValue.ToString() + "/Template:" + data);
            }
            finally
            {
                pm.Dispose("");
            }
            return data;
        }

        /// <summary>
        /// جایگذاری عدد در چاپگر گرافیکی
        /// </summary>
        /// <param name="parameterName">نام یا کد پارامتر برای جایگذاری</param>
        /// <param name="parameterValue">عدد برای جایگذاری</param>
        /// <param name="data">دیتا سند</param>
        /// <param name="addPrintModifier">تعیین جایگذاری مدیفایر در چاپ</param>
        public static string SetParameter_DecimalImage(string parameterName, decimal parameterValue, string data, bool addPrintModifier = false)
        {
            // With addPrintModifier, the absolute value is formatted and the two-letter creditor
            // label is added for positive values or the debtor label for negative ones; zero gets
            // no label. Without it, the signed value is formatted the same way with no label. Both
            // use fa-IR number formatting.
            PerfMonitor pm = new PerfMonitor();
            try
            {
                string result;
                if (addPrintModifier)
                {
                    result = Math.Abs(parameterValue).ToString("N0", CultureInfo.CreateSpecificCulture("fa-IR").NumberFormat);
                    if (parameterValue > 0)
                    {
                        result += " " + "بس";
                    }
                    else if (parameterValue < 0)
                    {
                        result += " " + "بد";
                    }
                }
                else { result = parameterValue.ToString("N0", CultureInfo.CreateSpecificCulture("fa-IR").NumberFormat); }

                data = SetParameter_StringImage(parameterName, result, data);
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex, "SetParameter_Decimal2/ParameterName:" + parameterName + "/ParameterValue:" + parameterValue.ToString() + "/Template:" + data);
            }
            finally
            {
                pm.Dispose("");
            }
            return data;
        }

        /// <summary>
        /// جایگذاری متن در چاپگر گرافیکی
        /// </summary>
        public static string SetParameter_StringImage(string parameterName, string parameterValue, string data)
        {
            // The template's literal two-character escape texts become <br/> tags. The combined
            // "\r\n" is handled first so it becomes one tag rather than two.
            PerfMonitor pm = new PerfMonitor();
            try
            {
                data = data.Replace("\\r\\n", "<br/>");
                data = data.Replace("\\n", "<br/>");
                data = data.Replace("\\r", "<br/>");
                if (string.IsNullOrEmpty(parameterValue))
                    parameterValue = "";
                // Matches <NAME/> with optional whitespace before the slash, ignoring case. The
                // value is inserted with no padding or modifier.
                ClsRegex ClsRegexObj = new ClsRegex(data, "<" + parameterName + "[\\s]*/>");
                if (ClsRegexObj.SuccessfullMatch.Trim() != "")
                {
                    string newRecord = parameterValue;
                    data = data.Replace(ClsRegexObj.SuccessfullMatch, newRecord);
                }
            }
            catch (Exception ex)
            {
                ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                pm.Dispose("");
            }
            return data;
        }
    }
}
