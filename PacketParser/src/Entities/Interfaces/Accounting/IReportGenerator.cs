/*
 * Declares a read-write contract over IHasGuid holding a Title, an Rpt string and an SqlQuery
 * string, together with many date, Guid, code, price, percent and number values and a Logs string.
 */
using System;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IReportGenerator : IHasGuid
    {
        string Title { get; set; }
        string Description { get; set; }
        string Rpt { get; set; }
        string SqlQuery { get; set; }
        /// <summary>
        /// DateM1 and DateM2 come in a 1/2 suffixed pair, as do PriceD1/PriceD2, PriceC1/PriceC2,
        /// Price1/Price2 and Num1/Num2.
        /// </summary>
        DateTime DateM1 { get; set; }
        DateTime DateM2 { get; set; }
        DateTime DateM { get; set; }
        Guid UGuid { get; set; }
        Guid PrdGuid { get; set; }
        string CodeS { get; set; }
        Guid HGuid { get; set; }
        /// <summary>
        /// HType is a short here, while ITafsil, IResid and INote declare HType as HesabType.
        /// </summary>
        short HType { get; set; }
        Guid HTreeGuid { get; set; }
        Guid CusGroupGuid { get; set; }
        Guid DepotGuid { get; set; }
        string CodeG { get; set; }
        int CodeHesab { get; set; }
        string CodeKol { get; set; }
        string Serial { get; set; }
        Guid SelectedPrd { get; set; }
        Guid SelectedHesab { get; set; }
        decimal PriceD1 { get; set; }
        decimal PriceD2 { get; set; }
        decimal PriceC1 { get; set; }
        decimal PriceC2 { get; set; }
        decimal Price1 { get; set; }
        decimal Price2 { get; set; }
        Guid PrdgGroupGuid { get; set; }
        /// <summary>
        /// Percent is double while the prices are decimal, so applying it needs a cast, e.g. Price1
        /// * (decimal)Percent.
        /// </summary>
        double Percent { get; set; }
        string MoeinCode { get; set; }
        int ShahrId { get; set; }
        int NahiyeId { get; set; }
        string Asli { get; set; }
        string Faree { get; set; }
        int Num1 { get; set; }
        int Num2 { get; set; }
        string Numbers { get; set; }
        string Logs { get; set; }
        string Desc { get; set; }
    }
}
