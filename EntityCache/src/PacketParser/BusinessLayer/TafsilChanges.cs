/*
 * Totals HesabChanges entries per TafsilGuid into one signed Account for each Guid. Negative
 * totals appear through Debit and positive totals through Credit. Convert works like the Moein
 * version, except that it groups on TafsilGuid.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.BusinessLayer
{
    public class TafsilChanges
    {
        public System.Guid TafsilGuid { get; set; }

        public decimal Account { get; set; }

        public decimal Debit
        {
            get
            {
                return Account < 0 ? -Account : 0;
            }
        }

        public decimal Credit
        {
            get
            {
                return Account > 0 ? Account : 0;
            }
        }

        /// <summary>
        /// The output order follows each TafsilGuid's first appearance in the input; an empty list
        /// gives an empty result, and the linear lookup per item makes large inputs slow.
        /// </summary>
        internal static List<TafsilChanges> Convert(List<HesabChanges> lst)
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                /// 
                /// لیست حساب های نهایی 
                /// 
                var list = new List<TafsilChanges>();
                foreach (HesabChanges item in lst)
                {
                    // A Guid not seen yet gets a new entry starting at zero, so every output entry
                    // matches at least one input item.
                    TafsilChanges s =
                    list.Where(e => e.TafsilGuid == item.TafsilGuid).FirstOrDefault();
                    if (s == null)
                    {
                        s = new TafsilChanges()
                        {
                            Account = 0,
                            TafsilGuid = item.TafsilGuid,
                        };
                        list.Add(s);
                    }
                    // Amounts are added with their sign, so (T, 50) and (T, -80) combine into -30,
                    // which reads as Debit 30 and Credit 0.
                    s.Account += item.Account;
                }
                return list;
            }
            catch (Exception ex)
            {
                // Any exception, including the one raised by a null input list, is logged and
                // turned into a null return, so callers must check for null.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }
    }
}
