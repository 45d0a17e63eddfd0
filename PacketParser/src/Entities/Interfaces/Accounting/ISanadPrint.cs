/*
 * Declares a read-write contract over IHasGuid with Name, Tel, Mob and Address strings, plus DateM
 * and Modified times.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ISanadPrint : IHasGuid
    {
        Guid Guid { get; set; }
        DateTime Modified { get; set; }
        string Name { get; set; }
        string Tel { get; set; }
        string Address { get; set; }
        string Mob { get; set; }
        DateTime DateM { get; set; }
    }
}
