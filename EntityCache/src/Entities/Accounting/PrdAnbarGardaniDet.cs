/*
 * A detail row for sqlite-net that implements IHasMasterGuid and holds Kasr and Ezafe quantities
 * and sums for a PrdGuid and DptGuid pair.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Entities.Interfaces;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IPrdAnbarGardaniDet
    public class PrdAnbarGardaniDet : IPrdAnbarGardaniDet, PacketParser.Entities.Interfaces.IHasMasterGuid
    {
        public Guid MasterGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public Guid DptGuid { get; set; }
        public double QtKasr { get; set; }
        public double QtEzafe { get; set; }
        public decimal UnitPrice { get; set; }
        /// <summary>
        /// The attribute applies to the property that follows it, so Guid is the key wherever it
        /// sits in the class.
        /// </summary>
        [PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }
        /// <summary>
        /// Stored as given; nothing here derives them from QtKasr, QtEzafe and UnitPrice.
        /// </summary>
        public decimal KasrSum { get; set; }
        public decimal EzafeSum { get; set; }
    }
    #endregion
}
