/*
 * Maps a PardakhtCheckSh row to an SQLite table through sqlite-net, with number, price, dates and
 * status, under a parent found through the indexed MasterGuid.
 */
using System;

using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

using SQLite;

namespace EntityCache.Entities.Details
{
    public class PardakhtCheckSh : IPardakhtCheckSh, IParDarDet, PacketParser.Entities.Interfaces.IHasMasterGuid
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public DateTime DateSaresid { get; set; }

        public string Description { get; set; }

        public string Number { get; set; }

        public decimal Price { get; set; }

        public Int16 Status { get; set; }

        public Guid Guidbank { get; set; }

        [IndexedAttribute]
        public Guid MasterGuid { get; set; }

        public DateTime PardakhtDate { get; set; }

        public bool Aval2re { get; set; }

        public Guid GirandeHTreeGuid { get; set; }

        /// <summary>
        /// Not a column: it is skipped on insert and comes back null when rows are read.
        /// </summary>
        [IgnoreAttribute]
        public string ShortDescription { get; set; }
    }
}
