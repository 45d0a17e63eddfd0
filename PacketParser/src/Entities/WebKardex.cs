/*
 * Property-only implementation of IKardexProduct. It ties a product, depot, document and detail by
 * Guid to a date, quantities, prices, tax, descriptions and Tafsil and Moein Guids.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
namespace PacketParser.Entities
{
    public class WebKardex : IKardexProduct
    {
        public Guid ProductGuid { get; set; }
        public Guid DepotGuid { get; set; }
        public DateTime DateM { get; set; }
        public decimal Discount { get; set; }
        public decimal Fare { get; set; }
        public decimal VisitorPrice { get; set; }
        public decimal Tax { get; set; }
        public Guid SanadGuid { get; set; }
        public Document SanadType { get; set; }
        public Guid DetailGuid { get; set; }
        public float VorodQT { get; set; }
        public float KhorojQT { get; set; }
        public decimal UnitPrice { get; set; }
        /// <summary>
        /// From here on, many figures are nullable, so an unset value can be told apart from zero;
        /// the quantity and price fields above read 0 when unset.
        /// </summary>
        public float? RemQT { get; set; }
        public decimal? UnitSood { get; set; }
        public decimal? TotalSood { get; set; }
        public decimal? RowSood { get; set; }
        public decimal? RemUnitPrice { get; set; }
        public decimal? RowSum { get; set; }
        public decimal? RemTotalPrice { get; set; }
        public HesabType? HType { get; set; }
        public Guid? UGuid { get; set; }
        public string Description { get; set; }
        public string RDescription { get; set; }
        public string ID2 { get; set; }
        public decimal? TotalHazine { get; set; }
        public string Serial { get; set; }
        public decimal? Avarez { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
    }
}
