/*
 * One dated transaction row for MoadelBusiness: debit, credit and resulting Remain, with DateSH
 * derived from DateM for grouping rows by day.
 */
using EntityCache.Business.Accounting.Models;
using PacketParser;
using PacketParser.Entities;
using System;

namespace EntityCache.Business.Accounting
{
    public class MoadelDetBussiness
    {
        public DateTime DateM { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal Remain { get; set; }
        public string DateSH => Calendar.MiladiToShamsi(DateM);
        public string Desc { get; set; }
    }
}
