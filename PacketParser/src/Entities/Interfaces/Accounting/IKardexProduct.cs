/*
 * Declares a read-write row contract that, unlike most contracts here, does not extend IHasGuid.
 * It links ProductGuid, DepotGuid, SanadGuid with its Document SanadType, and DetailGuid, and
 * holds in and out quantities, prices and many nullable totals.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IKardexProduct
    {
        Guid ProductGuid { get; set; }
        Guid DepotGuid { get; set; }
        DateTime DateM { get; set; }
        decimal Discount { get; set; }
        decimal Fare { get; set; }
        decimal VisitorPrice { get; set; }
        decimal Tax { get; set; }
        Guid SanadGuid { get; set; }
        Document SanadType { get; set; }
        Guid DetailGuid { get; set; }
        /// <summary>
        /// Quantities are float while prices are decimal, so combining them needs an explicit cast,
        /// e.g. (decimal)VorodQT * UnitPrice.
        /// </summary>
        float VorodQT { get; set; }
        float KhorojQT { get; set; }
        decimal UnitPrice { get; set; }
        /// <summary>
        /// These nullable figures may be left unset; C# arithmetic on them gives null whenever any
        /// operand is null, so totals must handle that case.
        /// </summary>
        float? RemQT { get; set; }
        decimal? UnitSood { get; set; }
        decimal? TotalSood { get; set; }
        decimal? RowSood { get; set; }
        decimal? RemUnitPrice { get; set; }
        decimal? RowSum { get; set; }
        decimal? RemTotalPrice { get; set; }
        HesabType? HType { get; set; }
        Guid? UGuid { get; set; }
        string Description { get; set; }
        string RDescription { get; set; }
        string ID2 { get; set; }
        decimal? TotalHazine { get; set; }
        string Serial { get; set; }
        decimal? Avarez { get; set; }
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
    }
}
