/*
 * Declares a link row joining a MoeinGuid to a TafsilLevelGuid; it declares its own Guid rather
 * than extending IHasGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IMoeinTafsilLevelRelations
    {
        Guid Guid { get; set; }
        Guid MoeinGuid { get; set; }
        Guid TafsilLevelGuid { get; set; }
    }
}
