/*
 * Property-only implementation of IEntitiesDeliveryStatus that pairs an entity Guid and EntityPart
 * with a SendToAcc flag, DepId, SenderHashId and two timestamps.
 */
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    public class WebEntitiesDeliveryStatus : IEntitiesDeliveryStatus
    {
        public Guid Guid { get; set; }
        public EntityPart EntityPart { get; set; }
        public bool SendToAcc { get; set; }
        public short DepId { get; set; }
        public int SenderHashId { get; set; }
        public DateTime InsertTime { get; set; }
        public DateTime Modified { get; set; }
    }
}
