/*
 * Declares a read-write contract over IHasGuid for a named entry with a long Code, Status and
 * System flags, a TafsilLevelGuid, a HesabType HType, a decimal Account and a DateM.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ITafsil : IHasGuid
    {
        Guid Guid { get; set; }
        string Name { get; set; }
        long Code { get; set; }
        bool Status { get; set; }
        string Description { get; set; }
        bool System { get; set; }
        Guid TafsilLevelGuid { get; set; }
        HesabType HType { get; set; }
        decimal Account { get; set; }
        DateTime DateM { get; set; }
    }
}
