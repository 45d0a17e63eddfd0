/*
 * Runs a case-insensitive regular expression over a text once, in the constructor, and keeps only
 * the first match. Properties then read parts of that match. Len and Align split the matched text
 * on commas and read its second and third fields. PrintModifier reads the named group printMod
 * from the stored Match. The constructor must run first because every property reads what it
 * leaves behind. Exceptions are logged rather than thrown, which leaves SuccessfullMatch empty.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using static PacketParser.Entities.WebErrorLog;

namespace PacketParser.Print
{
    public class ClsRegex
    {
        /// <summary>
        /// Text of the first match, or empty when nothing matched or matching threw.
        /// </summary>
        public string SuccessfullMatch { get; } = "";
        private Match _MatchObject;
        public ClsRegex(string Data, string EbarateBaGhaede)
        {
            PerfMonitor pm = new PerfMonitor();
            try
            {
                // step records how far the inner block got, and its value goes to the error log so
                // a failure can be located.
                var step = 0;
                try
                {
                    _Data = Data;
                    step = 1;
                    _EbarateBaGhaede = EbarateBaGhaede;
                    step = 2;
                    step = 3;
                    Regex Reg = new Regex(_EbarateBaGhaede, RegexOptions.IgnoreCase);
                    step = 4;
                    MatchCollection Mc = Reg.Matches(_Data);
                    step = 5;
                    step = 6;
                    // The loop breaks on its first pass, so only the earliest match in the text is
                    // kept and later matches are ignored.
                    foreach (Match Match in Mc)
                    {
                        step = 7;
                        var Matchh = Match;
                        step = 8;
                        SuccessfullMatch = Matchh.Value;
                        step = 9;
                        _MatchObject = Match;
                        step = 10;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex, step.ToString());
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
        }

        readonly string _Data = "";
        readonly string _EbarateBaGhaede = "";

        /// <summary>
        /// Parses the second comma-separated field of the match as a short. For
        /// "&lt;PRICE,12,R/&gt;" the fields are "&lt;PRICE", "12" and "R/&gt;", giving 12. It
        /// returns 0 when there are fewer than two fields or when the field does not parse, because
        /// TryParse leaves outt at 0.
        /// </summary>
        public short Len
        {
            get
            {
                try
                {
                    List<char> tList = new List<char> { ',' };
                    List<string> Words = SuccessfullMatch.Split(tList.ToArray()).ToList();
                    if (Words.Count >= 2)
                    {
                        Int16.TryParse(Words[1], out short outt);
                        return outt;
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns the first character of the third field, upper-cased, so "R/&gt;" gives "R". When
        /// there is no third field, or the field is empty and Substring throws, the result is "R".
        /// </summary>
        public string Align
        {
            get
            {
                try
                {
                    List<char> tList = new List<char> { ',' };
                    List<string> Words = SuccessfullMatch.Split(tList.ToArray()).ToList();
                    if (Words.Count >= 3)
                    {
                        return Words[2].Substring(0, 1).ToUpper();
                    }
                    else
                    {
                        return "R";
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex);
                    return "R";
                }
            }
        }

        /// <summary>
        /// Returns the printMod group's text when it captured something, otherwise empty. A pattern
        /// without that group also gives empty, because an unknown group name yields a zero-length
        /// group. On an exception it logs and returns "R".
        /// </summary>
        public string PrintModifier
        {
            get
            {
                try
                {
                    if (_MatchObject.Groups.Count > 0)
                    {
                        if (_MatchObject.Groups["printMod"].Length > 0)
                        {
                            return _MatchObject.Groups["printMod"].Value;
                        }
                    }
                    return "";
                }
                catch (Exception ex)
                {
                    ErrorLogInstance.StartLog(ex);
                    return "R";
                }
            }
        }
    }
}
