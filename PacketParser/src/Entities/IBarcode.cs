/*
 * Barcode record with name, price, quantity, dates and depot guid. It does not extend IHasGuid,
 * unlike most of the entity contracts here.
 */
using System;

namespace PacketParser.Entities
{
    public interface IBarcode
    {
        string BarCode { get; set; }
        DateTime CreateDate { get; set; }
        string Description { get; set; }
        DateTime ExpireDate { get; set; }
        string Name { get; set; }
        decimal Price { get; set; }
        /// <summary>
        /// Price type uses EnPriceType, while Type below uses a separate BarcodePriceType enum.
        /// </summary>
        EnPriceType PriceType { get; set; }
        double Quantity { get; set; }
        BarcodePriceType Type { get; set; }
        Guid DepotGuid { get; set; }
    }
}
