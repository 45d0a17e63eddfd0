/*
 * Describes a detail row that extends IParDarDet and IHasGuid, links to its header through
 * MasterGuid and has a date with a read-only string form.
 */
using System;

namespace PacketParser.Entities
{
    public interface IPardakhtBank : Entities.Interfaces.IParDarDet, IHasGuid
    {
        DateTime DateM { get; set; }
        string DateSh { get; }
        string Number { get; set; }
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        Guid DecimalGuid { get; set; }
        Guid MasterGuid { get; set; }
    }
}
