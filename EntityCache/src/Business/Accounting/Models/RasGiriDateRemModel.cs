/*
 * Pairs a DateTime with a decimal Remain, and exposes DateSH as DateM converted by
 * Calendar.MiladiToShamsi on every read.
 */
using PacketParser;
using System;

namespace EntityCache.Business.Accounting.Models
{
    public class RasGiriDateRemModel
    {
        public DateTime DateM { get; set; }
        public decimal Remain { get; set; }
        public string DateSH
        {
            get
            {
                return Calendar.MiladiToShamsi(DateM);
            }
        }
    }

}
