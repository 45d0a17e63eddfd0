/*
 * Maps an order line row to an SQLite table through sqlite-net: a product with quantity, prices,
 * discount, tax and several price and amount columns, linked to its parent through MasterGuid. The
 * ChangeIn flags are plain stored booleans, and nothing in this class sets or reads them.
 */
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

using SQLite;

using System;

namespace EntityCache.Entities.Details
{
    public class OrderDetail : IOrderDetail, IHasMasterGuid
    {
        /// <summary>
        /// Each line has its own Guid key, separate from MasterGuid, so many lines can share one
        /// parent.
        /// </summary>
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public bool ChangeInQuantity { get; set; }
        public bool ChangeInPrice { get; set; }
        public bool ChangeInDiscount { get; set; }
        public bool ChangeInVisitorPrice1 { get; set; }
        public bool ChangeInVisitorPrice2 { get; set; }
        public bool ChangeInVisitorPrice3 { get; set; }
        public bool ChangeInVisitorPrice4 { get; set; }
        public Guid ProductGuid { get; set; }
        public string ProductName { get; set; }
        public double Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal Price2 { get; set; }
        public Guid DepotGuid { get; set; }
        public string Description { get; set; }
        public decimal Discount { get; set; }
        public Guid VGuid { get; set; }
        /// <summary>
        /// Nullable, so a row can hold no value here, unlike the non-nullable quantities, which
        /// default to zero.
        /// </summary>
        public double? V2Qt { get; set; }
        public Guid TypeGuid { get; set; }
        public string Serial { get; set; }
        public decimal VisitorPrice1 { get; set; }
        public decimal VisitorPrice2 { get; set; }
        public decimal VisitorPrice3 { get; set; }
        public decimal VisitorPrice4 { get; set; }
        public decimal TotalVisitorPrice { get; set; }
        public decimal TotalHazinePrice { get; set; }
        public decimal Tax { get; set; }
        public decimal Avarez { get; set; }
        public decimal RowSum { get; set; }
        public decimal V2Price { get; set; }
        public decimal Hazine1Price { get; set; }
        public decimal Hazine2Price { get; set; }
        public decimal Hazine3Price { get; set; }
        public decimal Hazine4Price { get; set; }
        public decimal Hazine5Price { get; set; }
        public Guid DecimalGuid { get; set; }
        public double DecimalQt { get; set; }
        public decimal DecimalPrice { get; set; }
        public string DecimalName { get; set; }
        public decimal DecimalSum { get; set; }
        public EnPriceType PriceType { get; set; }

        /// <summary>
        /// This non-unique index lets all lines of one parent be fetched by MasterGuid without
        /// scanning the whole table.
        /// </summary>
        [IndexedAttribute]
        public Guid MasterGuid { get; set; }
        /// <summary>
        /// By default sqlite-net stores enum properties as integers, as it does PriceType, so
        /// renumbering EntityChangeSt values would change what existing rows mean.
        /// </summary>
        public EntityChangeSt OrderDetState { get; set; }
    }
}
