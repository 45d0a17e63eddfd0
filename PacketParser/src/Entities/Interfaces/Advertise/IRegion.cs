/*
 * Declares a read-write contract over IHasGuid for a named region under a CityGuid with an
 * AdvertiseType.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IRegion : IHasGuid
    {
        Guid CityGuid { get; set; }
        string Name { get; set; }
        AdvertiseType Type { get; set; }
    }
}
