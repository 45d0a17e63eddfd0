/*
 * Pairs a MoeinGuid with a TafsilLevelGuid in a sqlite-net row keyed by its own Guid; only Guid is
 * declared unique, and the pair itself has no index.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IMoeinTafsilLevelRelations
    public class MoeinTafsilLevelRelations : IMoeinTafsilLevelRelations, PacketParser.Entities.IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid TafsilLevelGuid { get; set; }
    }
    #endregion
}
