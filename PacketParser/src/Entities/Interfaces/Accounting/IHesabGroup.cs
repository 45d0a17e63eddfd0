/*
 * Declares a read-write contract over IHasGuid for a named, coded group under a TypeGuid, carrying
 * an int Count, a decimal Sum and a Status flag.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IHesabGroup : IHasGuid
    {
        Guid Guid { get; set; }
        string Name { get; set; }
        string Code { get; set; }
        Guid TypeGuid { get; set; }
        bool Status { get; set; }
        int Count { get; set; }
        decimal Sum { get; set; }
    }
}
