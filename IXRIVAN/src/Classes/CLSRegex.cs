/*
 * Runs a regular expression over a text once, in the constructor, and keeps the first match as
 * text and as a Match object. The properties then read that stored match. Len and Align split the
 * match text on commas and use its second and third fields. PrintModifier reads the named group
 * "printMod". Failures while matching are logged and leave the match empty, so the properties fall
 * back to their defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PacketParser.Entities;

namespace IXRIVAN.Classes
{
    public class CLSRegex
    {
        /// <summary>
        /// Set only when a match is found. It stays null otherwise, which PrintModifier checks
        /// before using it.
        /// </summary>
        private Match _MatchObject;
        private readonly string _Data = "";
        private readonly string _EbarateBaGhaede = "";

        /// <summary>
        /// Holds the text of the first match. It stays empty when nothing matches or when the
        /// constructor fails.
        /// </summary>
        public string SuccessfullMatch { get; } = "";

        public CLSRegex(string Data, string EbarateBaGhaede)
        {
            var perf = new PerfMonitor();
            try
            {
                var step = 0;

                try
                {
                    this._Data = Data;
                    step = 1;
                    this._EbarateBaGhaede = EbarateBaGhaede;
                    step = 2;

                    step = 3;
                    var regex = new Regex(this._EbarateBaGhaede);
                    step = 4;
                    var matches = regex.Matches(this._Data);
                    step = 5;

                    step = 6;
                    // Only the first match is kept: the break leaves the loop right after storing
                    // it, so any later matches are ignored.
                    foreach (Match match in matches)
                    {
                        step = 7;
                        step = 8;
                        this.SuccessfullMatch = match.Value;
                        step = 9;
                        this._MatchObject = match;
                        step = 10;
                        break;
                    }
                }
                catch (Exception exception1)
                {
                    // step holds the last step reached, so the log shows where it failed. For
                    // example, 3 means the pattern itself could not be built.
                    WebErrorLog.ErrorLogInstance.StartLog(exception1, $"{step}");
                }
            }
            catch (Exception exception2)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception2);
            }
            finally
            {
                // perf is disposed on every path, including after a logged failure.
                perf.Dispose();
            }
        }

        public short Len
        {
            get
            {
                try
                {
                    var separators = new List<char> { ',' };
                    // With no match, SuccessfullMatch is empty and Split returns one empty field,
                    // so Len returns 0.
                    var fields = this.SuccessfullMatch.Split(separators.ToArray()).ToList();

                    if (fields.Count >= 2)
                    {
                        // If parsing fails (text that is not a number, or a value outside the
                        // short range), length is 0. For "X,12,L" this returns 12.
                        short.TryParse(fields[1], out var length);
                        return length;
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
                    var separators = new List<char> { ',' };
                    var fields = this.SuccessfullMatch.Split(separators.ToArray()).ToList();

                    if (fields.Count >= 3)
                    {
                        // Only the first letter of the third field counts, so "X,12,left" gives
                        // "L". An empty third field, as in "X,12,", makes Substring throw; the
                        // catch logs it and returns "R".
                        return fields[2].Substring(0, 1).ToUpper();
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
                    // If the pattern has no group named "printMod", the lookup returns an
                    // unsuccessful group of length 0, so this returns "" instead of throwing.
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
