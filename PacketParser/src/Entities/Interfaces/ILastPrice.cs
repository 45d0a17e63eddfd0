/*
 * Holds a price for one TafsilGuid and PrdGuid pair, with its date, its modified time and an
 * Invalidated flag.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface ILastPrice
    {
        DateTime Date { get; set; }
        DateTime Modified { get; set; }
        decimal Price { get; set; }
        Guid TafsilGuid { get; set; }
        Guid PrdGuid { get; set; }
        bool Invalidated { get; set; }
    }
}
