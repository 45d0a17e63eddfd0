/*
 * Declares a read-write contract over IHasGuid for a named entry under a KolGuid, with a long Code
 * beside an int CodeKol, an ENMahiat Mahiat, Peygiri and Tedadi flags, a decimal Account and a
 * DateM.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IMoein : IHasGuid
    {
        Guid Guid { get; set; }
        string Name { get; set; }
        Guid KolGuid { get; set; }
        long Code { get; set; }
        bool St { get; set; }
        string Description { get; set; }
        ENMahiat Mahiat { get; set; }
        bool System { get; set; }
        bool Peygiri { get; set; }
        bool Tedadi { get; set; }
        decimal Account { get; set; }
        int CodeKol { get; set; }
        DateTime DateM { get; set; }
    }
}
