/*
 * Declares a contract that does not extend IHasGuid. It pairs a TafsilGuid with a settable
 * OriginalNumber and Title, and with get-only CalcedNumber and Prefix that implementers compute.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ITafsilNumbers
    {
        Guid TafsilGuid { get; set; }
        long OriginalNumber { get; set; }
        long CalcedNumber { get; }
        Int16 Prefix { get; }
        string Title { get; set; }
    }
}
