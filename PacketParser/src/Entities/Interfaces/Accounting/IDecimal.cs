/*
 * Declares a read-write contract over IHasGuid for a named item with Country, Abstract and
 * Description text, a Status flag, a short IconIndex, and a decimal LastPrice beside a LastUpdate
 * time.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IDecimal : IHasGuid
    {
        Guid Guid { get; set; }
        string Name { get; set; }
        string Country { get; set; }
        string Description { get; set; }
        bool Status { get; set; }
        string Abstract { get; set; }

        DateTime LastUpdate { get; set; }
        decimal LastPrice { get; set; }
        short IconIndex { get; set; }
    }
}
