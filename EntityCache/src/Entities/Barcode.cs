using System;
using PacketParser.Entities;
using SQLite;

namespace EntityCache.Entities
{
    /// <summary>
    /// The barcode text itself is the key, so one code maps to exactly one row.
    /// </summary>
    public class Barcode : Serializable<IBarcode>, IBarcode
    {
        #region IBarcode Members
        [PrimaryKey]
        public string BarCode { get; set; }

        /// <summary>
        /// Indexed so that all barcodes of a product can be found by PrdGuid.
        /// </summary>
        [Indexed]
        public Guid PrdGuid { get; set; }
        public DateTime CreateDate { get; set; }

        public short DepotId { get; set; }

        public Guid DepotGuid { get; set; }

        public string Description { get; set; }

        public DateTime ExpireDate { get; set; }

        public string Name { get; set; }

        public decimal Price { get; set; }

        public EnPriceType PriceType { get; set; }

        public double Quantity { get; set; }

        /// <summary>
        /// Type and PriceType are separate enums stored alongside Price.
        /// </summary>
        public BarcodePriceType Type { get; set; }
        #endregion
    }
}
