/*
 * Maps a PardakhtNaghd row to an SQLite table through sqlite-net, holding price, description and
 * the TafsilGuid and MoeinGuid links, under a parent found by the indexed MasterGuid.
 */
using System;

using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

using SQLite;

namespace EntityCache.Entities.Details
{
    public class PardakhtNaghd : IPardakhtNaghd, IParDarDet, PacketParser.Entities.Interfaces.IHasMasterGuid
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public string Description { get; set; }

        public decimal Price { get; set; }

        public Guid TafsilGuid { get; set; }

        public Guid MoeinGuid { get; set; }

        [IndexedAttribute]
        public Guid MasterGuid { get; set; }

        /// <summary>
        /// Ignored by sqlite-net, so it is never stored.
        /// </summary>
        [IgnoreAttribute]
        public string ShortDescription { get; set; }
    }
}
