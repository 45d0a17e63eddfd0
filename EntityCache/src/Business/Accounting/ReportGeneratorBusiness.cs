using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;

namespace EntityCache.Business.Accounting
{
    /// <summary>
    /// A report definition: its query, the filter values it was last run with and its parameters
    /// in DetList.
    /// </summary>
    public class ReportGeneratorBusiness : Serializable<ReportGeneratorBusiness>, IReportGenerator, IHasGuid
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Rpt { get; set; }
        public string SqlQuery { get; set; }
        public DateTime DateM1 { get; set; }
        public DateTime DateM2 { get; set; }
        public DateTime DateM { get; set; }
        public Guid UGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public string CodeS { get; set; }
        public Guid HGuid { get; set; }
        public short HType { get; set; }
        public Guid HTreeGuid { get; set; }
        public Guid CusGroupGuid { get; set; }
        public Guid DepotGuid { get; set; }
        public string CodeG { get; set; }
        public int CodeHesab { get; set; }
        public string CodeKol { get; set; }
        public string Serial { get; set; }
        public Guid SelectedPrd { get; set; }
        public Guid SelectedHesab { get; set; }
        public decimal PriceD1 { get; set; }
        public decimal PriceD2 { get; set; }
        public decimal PriceC1 { get; set; }
        public decimal PriceC2 { get; set; }
        public decimal Price1 { get; set; }
        public decimal Price2 { get; set; }
        public Guid PrdgGroupGuid { get; set; }
        public double Percent { get; set; }
        public string MoeinCode { get; set; }
        public int ShahrId { get; set; }
        public int NahiyeId { get; set; }
        public string Asli { get; set; }
        public string Faree { get; set; }
        public int Num1 { get; set; }
        public int Num2 { get; set; }
        public string Numbers { get; set; }
        public string Logs { get; set; }
        public string Desc { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public List<ReportGeneratorDetBusiness> DetList { get; set; } = new List<ReportGeneratorDetBusiness>();
    }
}
