/*
 * Holds a record tied to a ProductGuid, with a code, name and short TechnicalType, plus its Guid
 * and Modified time.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class WebPrdTechnical : IPrdTechnical
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public short TechnicalType { get; set; }
        public Guid ProductGuid { get; set; }
    }
}
