/*
 * Property-only implementation of IFareOrderCredit holding Tafsil and Moein Guids with their names
 * and code, a status flag, a view order and a modification time.
 */
using PacketParser.Entities.Interfaces.Accounting;
using System;
namespace PacketParser.Entities
{
    public class WebFareOrderCredit : IFareOrderCredit
    {
        public Guid Guid { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public bool Status { get; set; }
        public int ViewOrder { get; set; }
        public string TafsilName { get; set; }
        public long TafsilCode { get; set; }
        public string MoeinName { get; set; }
        public DateTime Modified { get; set; }
    }
}
