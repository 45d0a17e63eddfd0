/*
 * Gives a detail entity the Guid of the master record it belongs to.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IHasMasterGuid
    {
        Guid MasterGuid { get; set; }
    }
}
