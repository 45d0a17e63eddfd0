/*
 * Exposes each value of TicketStatusEnum as an object carrying the value and its display text.
 */
using PacketParser;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityCache.Business.Tickets
{
    public class TicketStatusClass
    {

        public TicketStatusEnum TicketSt { get; set; }
        /// <summary>
        /// Recomputed from TicketSt on every read, so it always matches the current value.
        /// </summary>
        public string DescTicketSt { get { return TicketSt.GetDisplay(); } }

        public TicketStatusClass(TicketStatusEnum ticketSt)
        {
            this.TicketSt = ticketSt;
        }


        public TicketStatusClass()
        {
        }

        /// <summary>
        /// Builds one entry per enum value, in the order Enum.GetValues returns them, which is
        /// sorted by underlying value. An exception is logged, and the entries built so far are
        /// still returned.
        /// </summary>
        public static List<TicketStatusClass> GetAllTicketStatus()
        {
            PerfMonitor perf = new PerfMonitor(nameof(GetAllTicketStatus));
            List<TicketStatusClass> ls = new List<TicketStatusClass>();
            try
            {
                foreach (var item in Enum.GetValues(typeof(TicketStatusEnum)).Cast<TicketStatusEnum>())
                {
                    ls.Add(new TicketStatusClass(item));
                    
                }

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

            }
            finally
            {

                perf.Dispose();
            }
            return ls;
        }
    }
}
