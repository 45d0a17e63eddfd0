/*
 * Describes one order row with product, depot, quantity, prices, discount and per-row amounts, and
 * extends IHasGuid. Quantity is a double while the prices are decimal, so multiplying them needs
 * an explicit conversion. RowSum, TotalVisitorPrice, DecimalName and DecimalSum have only a
 * getter, so their values come from the implementation.
 */
using System;

namespace PacketParser.Entities
{
    public interface IOrderDetail : IHasGuid
    {
        Guid ProductGuid { get; set; }
        double Quantity { get; set; }
        decimal Price { get; set; }
        decimal Price2 { get; set; }        
        Guid DepotGuid { get; set; }
        string Description { get; set; }
        decimal Discount { get; set; }
        Guid VGuid { get; set; }
        /// <summary>
        /// Nullable double, so a row may carry no V2 quantity at all and callers must check for
        /// null.
        /// </summary>
        double? V2Qt { get; set; }
        Guid TypeGuid { get;  set; }
        string Serial { get; set; }
        decimal VisitorPrice1 { get;  set; }
        decimal VisitorPrice2 { get; set; }
        decimal VisitorPrice3 { get; set; }
        decimal VisitorPrice4 { get; set; }
        decimal TotalVisitorPrice { get; }
        decimal TotalHazinePrice { get; set; }
        decimal Tax { get; set; }
        decimal Avarez { get; set; }
        decimal RowSum { get; }
        decimal V2Price { get; set; }
        decimal Hazine1Price { get; set; }
        decimal Hazine2Price { get; set; }
        decimal Hazine3Price { get; set; }
        decimal Hazine4Price { get; set; }
        decimal Hazine5Price { get; set; }
        Guid DecimalGuid { get; set; }
        double DecimalQt { get; set; }
        decimal DecimalPrice { get; set; }
        string DecimalName { get; }
        decimal DecimalSum { get; }
        EnPriceType PriceType { get; set; }
        EntityChangeSt OrderDetState { get; set; }
        string ProductName { get; set; }
    }
}
