/*
 * Maps a service line of an order to an SQLite table through sqlite-net, with quantity, price,
 * discount, tax and row sum, tied to its parent by MasterGuid.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;
using System;

namespace EntityCache.Entities.Details
{
    public class OrderService : IOrderService, IHasMasterGuid
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public Guid ServiceMoeinGuid { get; set; }

        public Guid ServiceTafsilGuid { get; set; }

        public Guid ServiceGuid { get; set; }

        public double Quantity { get; set; }

        public decimal Price { get; set; }

        public string Description { get; set; }

        public decimal RowSum { get; set; }

        public decimal Discount { get; set; }

        /// <summary>
        /// A non-unique index, so every service line of one parent is found by MasterGuid alone,
        /// while each line keeps its own Guid key.
        /// </summary>
        [IndexedAttribute]
        public Guid MasterGuid { get; set; }

        public decimal VisitorPrice1 { get; set; }

        public decimal VisitorPrice2 { get; set; }

        public decimal VisitorPrice3 { get; set; }

        public decimal VisitorPrice4 { get; set; }

        public decimal Tax { get; set; }

        public decimal Avarez { get; set; }

        public Guid DecimalGuid { get; set; }

        public double DecimalQt { get; set; }

        public decimal DecimalPrice { get; set; }
    }
}
