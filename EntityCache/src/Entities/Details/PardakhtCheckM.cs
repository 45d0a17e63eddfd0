/*
 * Maps a PardakhtCheckM row to an SQLite table through sqlite-net, holding GuidCheck, price and
 * description under a parent found through the indexed MasterGuid.
 */
using System;

using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

using SQLite;

namespace EntityCache.Entities.Details
{
    public class PardakhtCheckM : IPardakhtCheckM, IHasMasterGuid
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public string Description { get; set; }

        public Guid GuidCheck { get; set; }

        public decimal Price { get; set; }

        public Guid DecimalGuid { get; set; }

        [IndexedAttribute]
        public Guid MasterGuid { get; set; }
    }
}
