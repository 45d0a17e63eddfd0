/*
 * Maps a PardakhtBank detail row to an SQLite table through sqlite-net, linked to its parent
 * through the indexed MasterGuid.
 */
using System;

using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

using SQLite;

namespace EntityCache.Entities.Details
{
    public class PardakhtBank : IPardakhtBank, IParDarDet, IHasMasterGuid
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public DateTime DateM { get; set; }

        public string DateSh { get; set; }

        public string Description { get; set; }

        public string Number { get; set; }

        public decimal Price { get; set; }

        public Guid TafsilGuid { get; set; }

        public Guid MoeinGuid { get; set; }

        public Guid DecimalGuid { get; set; }

        [IndexedAttribute]
        public Guid MasterGuid { get; set; }

        /// <summary>
        /// Ignore keeps this out of the table, so a value set here is not saved and reads back as
        /// null after a row is loaded.
        /// </summary>
        [IgnoreAttribute]
        public string ShortDescription { get; set; }
    }
}
