/*
 * Runs each pattern in a list against a text and flattens the results into one list of strings,
 * either whole matches or the values of named groups. Text and patterns are both upper-cased
 * first, so matching ignores case and group names must be looked up in capitals. Errors are
 * logged, and whatever was collected before them is returned.
 */
namespace PacketParser.Assistance
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    using static PacketParser.Entities.WebErrorLog;

    public class RegexInfo
    {

        public static List<string> Calc(string data,List<string> reg,string path,string content)
        {
            var matches = new List<string>();
            // line records the loop step reached, for the error log.
            var line = 0;
            try
            {
                // Upper-casing the pattern also turns lowercase escapes such as \d or \s into
                // their negated forms \D and \S, so patterns have to be written without them.
                data = data.ToUpper();
                // Matches are appended pattern by pattern, and within one pattern in order of
                // position.
                foreach (var r in reg)
                {
                    var rex = new Regex(r.ToUpper());
                    var Result = rex.Matches(data);

                    Match m = null;
                    line=11;
                    foreach (Match match in Result)
                    {
                        line = 12;
                        m = match;
                        matches.Add(m.Value);
                        line = 7;
                    }                        
                }
            }
            catch (Exception ex)
            {           
                ex.StartLog(string.Format("Line:{0}", line));
            }
            return matches;
        }
        /// <summary>
        /// Adds three entries per match, DEVICE, LINE and NUMBER, so callers read the list in steps
        /// of three; a group that is absent or unmatched contributes an empty string, which keeps
        /// the step size.
        /// </summary>
        public static List<string> CalcNumber(string data, List<string> reg)
        {
            var matches = new List<string>();
            try
            {
                data = data.ToUpper();
                foreach (var r in reg)
                {
                    var rex = new Regex(r.ToUpper());
                    var Result = rex.Matches(data);
                    foreach (Match m in Result)
                    {
                        matches.Add(m.Groups["DEVICE"].Value);
                        matches.Add(m.Groups["LINE"].Value);
                        matches.Add(m.Groups["NUMBER"].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            return matches;
        }
        /// <summary>
        /// Same as CalcNumber, but with four entries per match and DURATION placed before NUMBER.
        /// </summary>
        public static List<string> CalcDialFromServer(string data, List<string> regexDialedFromServer)
        {
            var matches = new List<string>();
            try
            {
                data = data.ToUpper();
                foreach (var r in regexDialedFromServer)
                {
                    var rex = new Regex(r.ToUpper());
                    var Result = rex.Matches(data);
                    foreach (Match m in Result)
                    {
                        matches.Add(m.Groups["DEVICE"].Value);
                        matches.Add(m.Groups["LINE"].Value);
                        matches.Add(m.Groups["DURATION"].Value);
                        matches.Add(m.Groups["NUMBER"].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            return matches;
        }
        /// <summary>
        /// Four entries per match: DEVICE, LINE, ACTION and MSG.
        /// </summary>
        public static List<string> CalcOtherEvent(string data, List<string> reg)
        {
            var matches = new List<string>();
            try
            {
                data = data.ToUpper();
                foreach (var r in reg)
                {
                    var rex = new Regex(r.ToUpper());
                    var Result = rex.Matches(data);

                    Match m = null;
                    foreach (var match in Result)
                    {
                        m = (Match)match;
                        matches.Add(m.Groups["DEVICE"].Value);
                        matches.Add(m.Groups["LINE"].Value);
                        matches.Add(m.Groups["ACTION"].Value);
                        matches.Add(m.Groups["MSG"].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
            return matches;
        }
    }

}
