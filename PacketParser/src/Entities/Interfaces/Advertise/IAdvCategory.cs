/*
 * Declares a read-write contract over IHasGuid for a named category with a ParentGuid and an
 * AdvertiseType.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IAdvCategory : IHasGuid
    {
        string Name { get; set; }
        Guid ParentGuid { get; set; }
        AdvertiseType Type { get; set; }
    }
}
