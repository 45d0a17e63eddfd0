using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PacketParser
{
    /// <summary>
    /// The text rules behind Text: Persian/Arabic digits become Latin digits, Arabic Yeh/Kaf
    /// become the Persian letters, and the digit and letter filters.
    /// </summary>
    public class TextManager
    {
        public static TextManager Instance { get; } = new TextManager();

        private const string PersianDigits = "۰۱۲۳۴۵۶۷۸۹";
        private const string ArabicDigits = "٠١٢٣٤٥٦٧٨٩";

        public string DecimalPoint => CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        public string decimalSeprator => CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;

        public string FixString(string input)
        {
            if (input == null)
            {
                return null;
            }
            var sb = new StringBuilder(input.Length);
            foreach (var ch in input)
            {
                var p = PersianDigits.IndexOf(ch);
                var a = ArabicDigits.IndexOf(ch);
                sb.Append(p >= 0 ? (char)('0' + p) : a >= 0 ? (char)('0' + a) : ch == 'ي' ? 'ی' : ch == 'ك' ? 'ک' : ch);
            }
            return sb.ToString();
        }

        /// <summary>
        /// For SQL Server the single quote is doubled as well.
        /// </summary>
        public string FixString(string input, bool SQLServer)
        {
            var s = FixString(input);
            return SQLServer ? s?.Replace("'", "''") : s;
        }

        /// <summary>
        /// Latin digits and a leading "#", as a hashtag.
        /// </summary>
        public string fixNumberAndPutSharp(string input)
        {
            var s = FixString(input ?? "").Trim();
            return s.StartsWith("#") ? s : "#" + s;
        }

        public string FixForTelegram(string input, string replaceSpaceWith)
        {
            return FixString(input ?? "").Trim().Replace(" ", replaceSpaceWith);
        }

        public string fixForUrl(string input)
        {
            return Uri.EscapeDataString(FixString(input ?? "").Trim());
        }

        public bool ISNumber(char Ch) => char.IsDigit(Ch);

        public bool ISString(char Ch) => char.IsLetter(Ch);

        public bool IsStringOrNumber(char ch) => ISString(ch) || ISNumber(ch);

        public string RemoveNoNumbers(string input, string Replcment)
        {
            return string.Concat(FixString(input ?? "").Select(c => char.IsDigit(c) ? c.ToString() : Replcment));
        }

        public string RemoveNoNumbers_Dot(string input, string Replcment)
        {
            return string.Concat(FixString(input ?? "").Select(c => char.IsDigit(c) || c == '.' ? c.ToString() : Replcment));
        }

        public string RemoveNumbers(string input, string replacement)
        {
            return string.Concat(FixString(input ?? "").Select(c => char.IsDigit(c) ? replacement : c.ToString()));
        }

        public List<string> SplitString(string input, string SpliterList)
        {
            return FixString(input ?? "").Split(SpliterList.ToCharArray(), StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// Cut to at most length characters.
        /// </summary>
        public string FixLength(string input, int length)
        {
            return input == null || input.Length <= length ? input : input.Substring(0, length);
        }
    }
}
