/*
 * Contract for an Aghsat record that extends IHasGuid. Besides its own Tafsil and Moein guids,
 * HesabType, price and dates, it has a group of Reception-prefixed members for a linked reception.
 * The string members DateSh and DateSarResidSh sit beside the DateTime members Date and
 * DateSarResid. It also has aggregate-looking decimals and a Count.
 */
using System;

namespace PacketParser.Entities
{
    public interface IAghsatAshkhas : IHasGuid
    {
        /// <summary>
        /// Id2 is an int that sits beside the IHasGuid base; IAghsatShakhsi spells the matching
        /// member ID2, so names differ between the two contracts.
        /// </summary>
        int Id2 { get; set; }
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        HesabType HType { get; set; }
        string Description { get; set; }
        DateTime DateSarResid { get; set; }
        DateTime Date { get; set; }
        Guid UserGuid { get; set; }
        Guid ReceptionGuid { get; set; }
        decimal Price { get; set; }
        decimal ReceptionSum { get; set; }
        string ReceptionDescription { get; set; }
        bool Checked { get; set; }
        int ReceptionId2 { get; set; }
        string UserName { get; set; }
        string FullCode { get; set; }
        string Code { get; set; }
        string FullName { get; set; }
        string ReceptionSanadNo { get; set; }
        string ReceptionDateSh { get; set; }
        /// <summary>
        /// ReceptionDateM is nullable while Date and DateSarResid are not, so code reading it must
        /// handle a missing value.
        /// </summary>
        DateTime? ReceptionDateM { get; set; }
        string DateSh { get; set; }
        string DateSarResidSh { get; set; }
        int TypePardakht { get; set; }
        string Mounth { get; set; }
        int Count { get; set; }
        Guid GuidGroup { get; set; }
        decimal PriceMande { get; set; }
        decimal PriceSum { get; set; }
    }
}
