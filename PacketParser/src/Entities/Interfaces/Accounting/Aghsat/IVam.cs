/*
 * Declares a read-write record contract over IHasGuid that ties together several other records by
 * Guid (PardakhtGuid, HGuid_Vam, HGuid_Seporde, MoeinGuid, AghsatGuid and four ZamenGuid slots)
 * alongside a decimal Sum, a float Zarib, dates and text. The ZamenGuid slots are fixed at four,
 * so a fifth one would need a new member.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting.Aghsat
{
    public interface IVam : IHasGuid
    {
     int Id2 { get; set; }
        string DateSh { get; set; }
        /// <summary>
        /// Zarib is float while Sum is decimal, so combining them needs an explicit cast, e.g. Sum
        /// * (decimal)Zarib.
        /// </summary>
        float Zarib { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }  
        Guid PardakhtGuid { get; set; }
        Guid HGuid_Vam { get; set; }
        Guid HGuid_Seporde { get; set; }
        Guid MoeinGuid { get; set; }
        bool ST { get; set; }
        Guid AghsatGuid { get; set; }
        decimal Sum { get; set; }
        Guid ZamenGuid1 { get; set; }
        Guid ZamenGuid2 { get; set; }
        Guid ZamenGuid3 { get; set; }
        Guid ZamenGuid4 { get; set; }
        DateTime Date1 { get; set; }             
        DateTime Date2 { get; set; }             
    }
}
