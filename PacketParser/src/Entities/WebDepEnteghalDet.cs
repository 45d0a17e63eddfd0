/*
 * Plain data detail row with no behavior. It holds a MasterGuid reference and the DptGuidSrc and
 * DptGuidDst guids, plus product, unit and type guids. Quantities are doubles in Quantity and
 * V2Qt, and prices are decimals in Price and V2Price.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebDepEnteghalDet : IDepEnteghalDet, IHasGuid
    {
        public Guid Guid { get; set; }
        public Guid MasterGuid { get; set; }
        public Guid DptGuidSrc { get; set; }
        public Guid DptGuidDst { get; set; }
        public Guid PrdGuid { get; set; }
        public double Quantity { get; set; }
        public Guid VahedGuid { get; set; }
        public string Description { get; set; }
        public string Serial { get; set; }
        public decimal Price { get; set; }
        public double V2Qt { get; set; }
        public Guid TypeGuid { get; set; }
        public decimal V2Price { get; set; }
        public DateTime Modified { get; set; }
    }
}
