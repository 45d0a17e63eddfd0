/*
 * Property-only implementation of IHesabGroup holding a Guid, name, code, type Guid, status flag,
 * a Count, a decimal Sum and a modification time.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace PacketParser.Entities
{
    public class WebHesabGroup : IHesabGroup
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public Guid TypeGuid { get; set; }
        public bool Status { get; set; }
        public int Count { get; set; }
        public decimal Sum { get; set; }
        public DateTime Modified { get; set; }
    }
}
