/*
 * Declares a read-write contract over IHasGuid for a Number string with a DateM, City and Category
 * text, and an IsUsed flag.
 */
using System;

namespace PacketParser.Entities.Interfaces.Advertise
{
    public interface IChatNumber : IHasGuid
    {
        string Number { get; set; }
        DateTime DateM { get; set; }
        string City { get; set; }
        string Category { get; set; }
        bool IsUsed { get; set; }
    }
}
