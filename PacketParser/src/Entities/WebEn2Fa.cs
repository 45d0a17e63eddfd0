/*
 * Property-only implementation of IEn2Fa holding a Guid, a modification time, two name strings and
 * a status flag.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebEn2Fa : IEn2Fa
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string LName { get; set; }
        public string FName { get; set; }
        public bool Status { get; set; }
    }
}
