/*
 * Holds one detail line under a MasterGuid: product and department Guids, Kasr and Ezafe
 * quantities as double, and a decimal UnitPrice.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebPrdAnbarGardaniDet : IPrdAnbarGardaniDet
    {

        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid MasterGuid { get; set; }
        public Guid PrdGuid { get; set; }
        public Guid DptGuid { get; set; }
        public double QtKasr { get; set; }
        public double QtEzafe { get; set; }
        public decimal UnitPrice { get; set; }
        /// <summary>
        /// Read-only to outside code, unlike the settable quantities and price.
        /// </summary>
        public decimal KasrSum { get; }
        public decimal EzafeSum { get; }
    }
}
