/*
 * Totals HesabChanges entries per MoeinGuid into one signed Account for each Guid. Negative totals
 * are read through Debit and positive totals through Credit. Convert builds the totals and logs
 * any failure, returning null instead of throwing.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.BusinessLayer
{
    public class MoeinChanges
    {
        public System.Guid MoeinGuid { get; set; }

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
        /// Keeps groups in the order their Guid first appears; each item scans the list built so
        /// far, so the cost grows with items times distinct Guids, and an empty input returns an
        /// empty list.
        /// </summary>
        internal static List<MoeinChanges> Convert(List<HesabChanges> lst)
        {
            PerfMonitor monitor = new PerfMonitor();
            try
            {
                /// 
                /// لیست حساب های نهایی 
                /// 
                var list = new List<MoeinChanges>();
                foreach (HesabChanges item in lst)
                {
                    // FirstOrDefault gives null for a Guid not yet seen, and a zero-based entry is
                    // then added for it.
                    MoeinChanges s =
                    list.Where(e => e.MoeinGuid == item.MoeinGuid).FirstOrDefault();
                    if (s == null)
                    {
                        s = new MoeinChanges()
                        {
                            Account = 0,
                            MoeinGuid = item.MoeinGuid,
                        };
                        list.Add(s);
                    }
                    // Example: (A, 100), (B, -40), (A, -30) gives A 70 and B -40, so A shows
                    // Credit 70 and B shows Debit 40.
                    s.Account += item.Account;
                }
                return list;
            }
            catch (Exception ex)
            {
                // A null input throws in the foreach and ends up here, so callers must handle a
                // null result rather than an empty list.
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
