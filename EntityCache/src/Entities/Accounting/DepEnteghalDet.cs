/*
 * A detail row for sqlite-net, keyed by its own Guid, that exposes MasterGuid through
 * IHasMasterGuid. Source and destination depots are separate Guid columns. Quantities and prices
 * are stored as given, and nothing here computes or cross-checks them.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using PacketParser.Entities.Interfaces;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IDepEnteghalDet

    public class DepEnteghalDet : IDepEnteghalDet, PacketParser.Entities.Interfaces.IHasMasterGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid MasterGuid { get; set; }
        public Guid DptGuidSrc { get; set; }
        public Guid DptGuidDst { get; set; }
        public Guid PrdGuid { get; set; }
        /// <summary>
        /// Quantity is a double while Price is a decimal, so C# needs an explicit cast before the
        /// two can be multiplied.
        /// </summary>
        public double Quantity { get; set; }
        public Guid VahedGuid { get; set; }
        public string Description { get; set; }
        public string Serial { get; set; }
        public decimal Price { get; set; }
        public double V2Qt { get; set; }
        public Guid TypeGuid { get; set; }
        public decimal V2Price { get; set; }
    }
    #endregion
}
