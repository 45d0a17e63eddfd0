/*
 * Contract for an Aghsat record that extends IHasGuid. It holds Tafsil and Moein guids, HesabType,
 * price, two dates, and user and Pardakht guids, a narrower set than IAghsatAshkhas.
 */
using System;

namespace PacketParser.Entities
{
    public interface IAghsatShakhsi : IHasGuid
    {
        int ID2 { get; set; }
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        HesabType HType { get; set; }
        string Description { get; set; }
        DateTime DateSarResid { get; set; }
        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }
        Guid PardakhtGuid { get; set; }
        decimal Price { get; set; }
    }
}
