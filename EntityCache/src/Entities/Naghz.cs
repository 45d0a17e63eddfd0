/*
 * Holds a message, a count and a status with a Guid. The class has no access modifier, so it is
 * internal and usable only inside this assembly.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting;

namespace EntityCache.Entities
{
    class Naghz : INaghz, PacketParser.Entities.IHasGuid
    {
        public string Message { get; set; }
        public short Count { get; set; }
        public bool Status { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
    }
}
