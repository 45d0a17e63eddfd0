/*
 * Describes one service row with quantity, price, discount and accounting Guids, and extends
 * IHasGuid; RowSum has only a getter here.
 */
using System;

namespace PacketParser.Entities
{
    public interface IOrderService : IHasGuid
    {
        Guid ServiceGuid { get; set; }
        double Quantity { get; set; }
        decimal Price { get; set; }
        string Description { get; set; }
        decimal RowSum { get; }
        Guid Guid { get; set; }
        Guid ServiceMoeinGuid { get; set; }
        Guid ServiceTafsilGuid { get; set; }
        decimal Discount { get; set; }
        decimal VisitorPrice1 { get; set; }
        decimal VisitorPrice2 { get; set; }
        decimal VisitorPrice3 { get; set; }
        decimal VisitorPrice4 { get; set; }
        decimal Tax { get; set; }
        decimal Avarez { get; set; }
        /// <summary>
        /// DecimalGuid, DecimalQt and DecimalPrice form a second group of unit, quantity and price
        /// beside ServiceGuid, Quantity and Price.
        /// </summary>
        Guid DecimalGuid { get; set; }
        double DecimalQt { get; set; }
        decimal DecimalPrice { get; set; }
    }
}
