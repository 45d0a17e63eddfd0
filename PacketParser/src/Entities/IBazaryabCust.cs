/*
 * Links a Bazaryab guid to a customer guid and a Mantaghe guid; it declares its own Guid instead
 * of extending IHasGuid.
 */
using System;

namespace PacketParser.Entities
{
    public interface IBazaryabCust
    {
        Guid BazaryabGuid { get; set; }
        Guid CustGuid { get; set; }
        string Description { get; set; }
        Guid Guid { get; set; }
        Guid MantagheGuid { get; set; }
    }
}
