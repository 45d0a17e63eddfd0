/*
 * Declares a read-write contract over IHasGuid holding a DecimalGuid reference, a DateM time and a
 * decimal Price.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IDecimalUpdates : IHasGuid
    {
        Guid DecimalGuid { get; set; }
        DateTime DateM { get; set; }
        decimal Price { get; set; }
    }
}
