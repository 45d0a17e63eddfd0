/*
 * Maps a ReceptionNaghd row to an SQLite table through sqlite-net, with dates, price, description
 * and TafsilGuid and MoeinGuid links, under a parent found by the indexed MasterGuid.
 */
using System;

using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

using SQLite;

namespace EntityCache.Entities.Details
{
    public class ReceptionNaghd : IReceptionNaghd, IParDarDet, PacketParser.Entities.Interfaces.IHasMasterGuid
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public DateTime DateM { get; set; }

        public string DateSh { get; set; }

        public string Description { get; set; }

        public decimal Price { get; set; }

        public Guid TafsilGuid { get; set; }

        public Guid MoeinGuid { get; set; }

        public Guid DecimalGuid { get; set; }

        [IndexedAttribute]
        public Guid MasterGuid { get; set; }

        /// <summary>
        /// Not a column, so it is neither written nor filled in when rows are read.
        /// </summary>
        [IgnoreAttribute]
        public string ShortDescription { get; set; }
    }
}
