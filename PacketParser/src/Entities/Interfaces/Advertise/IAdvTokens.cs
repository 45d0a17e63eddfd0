/*
 * Declares a read-write contract over IHasGuid pairing an Int64 Number and an AdvertiseType with a
 * Token string.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IAdvTokens : IHasGuid
    {
        Int64 Number { get; set; }
        AdvertiseType Type { get; set; }
        string Token { get; set; }
    }
}
