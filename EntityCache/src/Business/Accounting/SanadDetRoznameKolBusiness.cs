/*
 * Plain data row with a name, an Int64 code, debit and credit amounts, an integer number and a
 * date stored as text; it has no behavior.
 */
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;

namespace EntityCache.Business.Accounting
{
    public  class SanadDetRoznameKolBusiness
    {
        public string KolName { get; set; }
        public Int64 CodeKol { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public int SanadNo { get; set; }
        public string Datesh { get; set; }
    }

}
