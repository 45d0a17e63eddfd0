/*
 * Gives short string and character helpers as a static facade, mostly as extension methods on
 * string. Each member forwards its arguments unchanged to TextManager.Instance and returns its
 * result. This class holds no state of its own.
 */
using System;
using System.Collections.Generic;

namespace PacketParser
{
    public static class Text
    {

        public static string fixNumberAndPutSharp(this String input)
        {

            return TextManager.Instance.fixNumberAndPutSharp(input);

        }

        public static string FixForTelegram(this string input, string replaceSpaceWith = "_")
        {
            return TextManager.Instance.FixForTelegram(input, replaceSpaceWith);
        }


        public static string fixForUrl(this string input)
        {

            return TextManager.Instance.fixForUrl(input);

        }

        public static string RemoveNoNumbers(this string input, string Replcment = "")
        {
            return TextManager.Instance.RemoveNoNumbers(input, Replcment);
        }


        public static string RemoveNumbers(this string input, string replacement)
        {
            return TextManager.Instance.RemoveNumbers(input, replacement);
        }

        /// <summary>
        /// The default SpliterList is a string of single characters: space, slashes, line breaks,
        /// tab, brackets, symbols and punctuation, including Arabic-script question mark and comma.
        /// </summary>
        public static List<string> SplitString(this string input, string SpliterList = " /\\\r\n\t)(-_=+%$#@*|><,`~'\":.?؟،")
        {
            return TextManager.Instance.SplitString(input, SpliterList);
        }

        public static string FixString(this string input)
        {
            return TextManager.Instance.FixString(input);
        }

        /// <summary>
        /// Both properties read the singleton on every access rather than keeping a copy.
        /// </summary>
        public static string DecimalPoint => TextManager.Instance.DecimalPoint;
        public static string decimalSeprator => TextManager.Instance.decimalSeprator;

        public static string FixLength(this string input, int length)
        {
            return TextManager.Instance.FixLength(input, length);
        }

        /// <summary>
        /// Unlike the one-argument FixString, this overload is not an extension method and must be
        /// called as Text.FixString(input, flag).
        /// </summary>
        public static string FixString(string input, bool SQLServer)
        {
            return TextManager.Instance.FixString(input, SQLServer);
        }

        /// <summary>
        /// The character tests and RemoveNoNumbers_Dot are plain static calls, not extensions.
        /// </summary>
        public static bool ISString(char Ch)
        {
            return TextManager.Instance.ISString(Ch);
        }

        public static bool ISNumber(char Ch)
        {
            return TextManager.Instance.ISNumber(Ch);
        }

        public static bool IsStringOrNumber(char ch)
        {
            return TextManager.Instance.IsStringOrNumber(ch);
        }

        public static string RemoveNoNumbers_Dot(string Input, string Replcment)
        {
            return TextManager.Instance.RemoveNoNumbers_Dot(Input, Replcment);
        }

    }
}
