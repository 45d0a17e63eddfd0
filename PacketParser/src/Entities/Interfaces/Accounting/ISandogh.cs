/*
 * Declares a read-write contract over IHasGuid for a named entry with a long Code, Manfi and
 * Status flags, a description and a TafsilLevelGuid link.
 */
using System;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ISandogh : IHasGuid
    {
        long Code { get; set; }
        Guid Guid { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        bool Manfi { get; set; }
        bool Status { get; set; }
        Guid TafsilLevelGuid { get; set; }
    } 
}
