/*
 * Describes one RasGiri detail row: a decimal Price, a float Enheraf, a description and a date.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IRasGiriDet : IHasGuid
    {
        decimal Price { get; set; }
        float Enheraf { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }
    }
}
