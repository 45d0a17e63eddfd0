/*
 * Declares a read-write contract over IHasGuid for a named city under a StateGuid, with an int
 * Weight and four bool is...City flags.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface ICity : IHasGuid
    {
        string CityName { get; set; }
        Guid StateGuid { get; set; }
        int Weight { get; set; }
        bool isDivarCity { get; set; }
        bool isSheypoorCity { get; set; }
        bool isNiazKadeCity { get; set; }
        bool isNiazmandyHaCity { get; set; }
    }
}
