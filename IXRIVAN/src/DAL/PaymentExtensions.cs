/*
 * Extension helpers for WebPardakht payment records: flattening their four item collections into
 * one list and turning the send fields into a status label for display.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using PacketParser.Entities;

namespace IXRIVAN.DAL
{
    internal static class PaymentExtensions
    {
        

        /// <summary>
        /// ServerStatus treats a ReferencedId at or below the negative of this value, -1000, as a
        /// failed send.
        /// </summary>
        public const int MaxTryCount = 1000;

        /// <summary>
        /// Each null collection is skipped, so a payment with none yields an empty list; items keep
        /// the order Naghd, Bank, CheckSh, CheckM.
        /// </summary>
        public static List<object> AllItems(this WebPardakht pardakht)
        {
            using var p = new PacketParser.Entities.PerfMonitor("AllItems");
            try
            {
                var l = new List<object>();

                if(pardakht.Naghd != null)
                foreach (var nghd in pardakht.Naghd)
                    l.Add(nghd);


                if (pardakht.Bank != null)
                    foreach (var bank in pardakht.Bank)
                    l.Add(bank);

                if (pardakht.CheckSh != null)
                    foreach (var check in pardakht.CheckSh)
                    l.Add(check);
                if (pardakht.CheckM != null)
                    foreach (var check in pardakht.CheckM)
                    l.Add(check);

                return l;
            }
            catch (Exception exc) { WebErrorLog.ErrorLogInstance.StartLog(exc); return null; }
        }
        public static string ServerStatus(this WebPardakht pay)
        {
            using var p = new PacketParser.Entities.PerfMonitor("ServerStatus");
            try
            {
                // Checks run in priority order, so a temporary payment reports as temporary even
                // if it has ids. A negative ReferencedId carries an attempt count: -3 gives the
                // attempt label with 3, while -1000 or a non-empty DeliveryShortMessage gives the
                // error label; the final branch is reached only when ReferencedId is 0.
                if (pay.IsTemp) return "موقت";
                else if (pay.DeliveryId > 0) return "تحویل شده(" + pay.DeliveryId.ToString() + ")";
                else if (pay.ReferencedId > 0) return "ارسال شده(" + pay.ReferencedId.ToString() + ")";
                else if ((pay.ReferencedId <= -MaxTryCount) || (!String.IsNullOrEmpty(pay.DeliveryShortMessage)))
                    return "خطا در ارسال";
                else if (pay.ReferencedId < 0) return "تلاش برای ارسال(" + Math.Abs(pay.ReferencedId) + ")";
                else return "در حال ارسال(" + Math.Abs(pay.ReferencedId) + ")";
            }
            catch (Exception exc) { WebErrorLog.ErrorLogInstance.StartLog(exc); return null; }
        }
        public static string AutoDescription(this WebPardakhtCheckM rec)
        {
            using var p = new PacketParser.Entities.PerfMonitor("AutoDescription");
            try
            {
                return "";
            }
            catch (Exception exc) { WebErrorLog.ErrorLogInstance.StartLog(exc); return null; }
        }
    }
}
