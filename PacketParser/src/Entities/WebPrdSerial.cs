/*
 * Holds a product's Serial and GarrantyCode, tied to a detail of kind DetailType and to
 * referenced, order and type Guids. It also carries a StartDate and EndDate, SMS settings and an
 * IsKhoroj flag, all as plain settable properties.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebPrdSerial : IPrdSerial
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid PrdGuid { get; set; }
        public Document DetailType { get; set; }
        public Guid DetailGuid { get; set; }
        public Guid RefrencedGuid { get; set; }
        public Guid OrderGuid { get; set; }
        public Guid TypeGuid { get; set; }
        public string Serial { get; set; }
        public string GarrantyCode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool Sms { get; set; }
        public string SmsMob { get; set; }
        public string Description { get; set; }

        public bool IsKhoroj { get; set; }
    }
}
