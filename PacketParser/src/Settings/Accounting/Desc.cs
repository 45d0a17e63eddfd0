/*
 * Collects text messages grouped by DescSection, in a dictionary of lists that is created on first
 * use. Add creates the dictionary and each section's list on demand and appends the FixString
 * result. Get returns a section's list, or null. Both calls run under a PerfMonitor and pass any
 * exception to WebErrorLog instead of throwing.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    public class Desc
    {
        /// <summary>
        /// XmlSerializer skips Data, so the messages are neither written out nor read back by it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<DescSection, List<string>> Data { get; set; }

        public void Add(DescSection section, string Message)
        {
            using var perf = new PerfMonitor();
            try
            {


                if (Data == null)
                {
                    Data = new Dictionary<DescSection, List<string>>();
                }

                // An existing section reuses the list that Get returns, so repeated messages are
                // kept in call order. For example, adding "x" twice to one section gives a list of
                // two entries.
                if (Data.ContainsKey(section))
                {
                    Get(section).Add(Message.FixString());
                }
                else
                {
                    Data.Add(section, new List<string>() { Message.FixString() });
                }
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
            }
        }

        public List<string> Get(DescSection section)
        {
            using var perf = new PerfMonitor();
            try
            {
                if (Data == null)
                {
                    return null;
                }

                // For a missing section, TryGetValue leaves data null, so Get returns null just as
                // it does when Data was never created.
                Data.TryGetValue(section, out var data);

                return data;
            }
            catch (Exception exception)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exception);
                return null;
            }
        }

    }
}
