/*
 * Declares a read-write contract over IHasGuid for a named entry with an int Code, a GroupGuid,
 * two bool members, a decimal Account and a DateM.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IKol : IHasGuid
    {
        Guid Guid { get; set; }
        string Name { get; set; }
        Guid GroupGuid { get; set; }
        int Code { get; set; }
        bool St { get; set; }
        string Description { get; set; }
        bool System { get; set; }
        decimal Account { get; set; }
        DateTime DateM { get; set; }
    }
}
