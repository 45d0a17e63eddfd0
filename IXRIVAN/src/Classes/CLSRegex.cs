using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PacketParser.Entities;

namespace IXRIVAN.Classes
{
    /// <summary>
    /// Keeps only the first match of a pattern in the text and reads width, alignment and print
    /// modifier from it. Any failure is logged and leaves the defaults in place.
    /// </summary>
    public class CLSRegex
    {
        private Match _MatchObject;
        private readonly string _Data = "";
        private readonly string _EbarateBaGhaede = "";

        public string SuccessfullMatch { get; } = "";

        public CLSRegex(string Data, string EbarateBaGhaede)
        {
            var perf = new PerfMonitor();
            try
            {
                var ss = 0;

                try
                {
                    this._Data = Data;
                    ss = 1;
                    this._EbarateBaGhaede = EbarateBaGhaede;
                    ss = 2;

                    ss = 3;
                    var regex = new Regex(this._EbarateBaGhaede);
                    ss = 4;
                    var someregex = regex.Matches(this._Data);
                    ss = 5;

                    ss = 6;
                    // Only the first match is kept. With no match, SuccessfullMatch stays "" and
                    // _MatchObject stays null.
                    foreach (Match match in someregex)
                    {
                        ss = 7;
                        var m = match;
                        ss = 8;
                        this.SuccessfullMatch = m.Value;
                        ss = 9;
                        this._MatchObject = match;
                        ss = 10;
                        break;
                    }
                }
                catch (Exception exception1)
                {
                    // ss holds the last step reached, so the log shows where it failed. For
                    // example, 3 means the pattern itself could not be built.
                    WebErrorLog.ErrorLogInstance.StartLog(exception1, $"{ss}");
                }
            }
            catch (Exception exception2)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception2);
            }
            finally
            {
                perf.Dispose();
            }
        }

        public short Len
        {
            get
            {
                try
                {
                    var d1 = new List<char> { ',' };
                    var d2 = this.SuccessfullMatch.Split(d1.ToArray()).ToList();

                    if (d2.Count >= 2)
                    {
                        // If parsing fails (text that is not a number, or a value outside the
                        // short range), zt is 0. For "X,12,L" this returns 12.
                        short.TryParse(d2[1], out var zt);
                        return zt;
                    }

                    return 0;
                }
                catch (Exception exception1)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception1);
                    return 0;
                }
            }
        }

        public string Align
        {
            get
            {
                try
                {
                    var d1 = new List<char> { ',' };
                    var d2 = this.SuccessfullMatch.Split(d1.ToArray()).ToList();

                    if (d2.Count >= 3)
                    {
                        // Only the first letter is used, in upper case, so "X,12,left" gives "L".
                        // An empty third field makes Substring throw, and the catch then returns
                        // "R".
                        return d2[2].Substring(0, 1).ToUpper();
                    }

                    return "R";
                }
                catch (Exception exception1)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception1);
                    return "R";
                }
            }
        }

        public string PrintModifier
        {
            get
            {
                try
                {
                    // If the pattern has no group named printMod, the lookup gives an unmatched
                    // group with length 0, so "" is returned.
                    if (this._MatchObject != null && this._MatchObject.Groups.Count > 0 && this._MatchObject.Groups["printMod"].Length > 0)
                    {
                        return this._MatchObject.Groups["printMod"].Value;
                    }

                    return "";
                }
                catch (Exception exception1)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception1);
                    return "R";
                }
            }
        }
    }
}
