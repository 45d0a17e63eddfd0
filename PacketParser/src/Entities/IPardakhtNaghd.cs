/*
 * A detail row extending IParDarDet that adds only account Guids and the MasterGuid link to its
 * header.
 */
using System;

namespace PacketParser.Entities
{
    public interface IPardakhtNaghd : Entities.Interfaces.IParDarDet, IHasGuid
    {
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        Guid MasterGuid { get; set; }
    }
}
