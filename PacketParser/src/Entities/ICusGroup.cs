/*
 * Group record that extends IHasGuid, with a name, flags and two default guids, MoeinDefaultGuid
 * and TafsilLevelGuid.
 */
using System;

namespace PacketParser.Entities
{
    public interface ICusGroup : IHasGuid
    {
        string Description { get; set; }
        string Name { get; set; }
        bool Special { get; set; }
        bool Status { get; set; }
        Guid MoeinDefaultGuid { get; set; }
        Guid TafsilLevelGuid { get; set; }
    }
}
