/*
 * Flat entity behind ITafsil holding a long Code, a Name, Status and System flags, a
 * TafsilLevelGuid key, a HesabType, a decimal Account amount and the DateM and Modified dates. It
 * has no behaviour.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    public class WebTafsil : ITafsil, IHasGuid
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public long Code { get; set; }
        public bool Status { get; set; }
        public string Description { get; set; }
        public bool System { get; set; }
        public Guid TafsilLevelGuid { get; set; }
        public HesabType HType { get; set; }
        public decimal Account { get; set; }
        public DateTime DateM { get; set; }
        public DateTime Modified { get; set; }
    }
}
