/*
 * Declares a read-write contract over IHasGuid for a named, coded entry with a Status flag, a
 * decimal Account, and DateM and Modified times.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IHazine : IHasGuid
    {
        Guid Guid { get; set; }
        string Name { get; set; }
        bool Status { get; set; }
        decimal Account { get; set; }
        DateTime DateM { get; set; }
        DateTime Modified { get; set; }
        string Description { get; set; }
        string Code { get; set; }
    }
}
