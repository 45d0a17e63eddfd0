/*
 * Links a MoeinGuid to a TafsilLevelGuid under its own Guid, as a plain data holder.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebMoeinTafsilLevelRelation : IMoeinTafsilLevelRelations
    {
        public Guid Guid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid TafsilLevelGuid { get; set; }
    }
}
