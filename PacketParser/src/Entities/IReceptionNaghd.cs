/*
 * A detail row extending IParDarDet with account Guids, a date with a read-only string form, and
 * the MasterGuid link to its header.
 */
using System;

namespace PacketParser.Entities
{
    public interface IReceptionNaghd : Entities.Interfaces.IParDarDet, IHasGuid
    {
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        Guid DecimalGuid { get; set; }
        DateTime DateM { get; set; }
        string DateSh { get; }
        Guid MasterGuid { get; set; }
    }
}
