/*
 * Records the delivery state of an entity: its EntityPart, a SendToAcc flag, DepId, the sender's
 * HashId, and insert and modified times.
 */
using System;
using static PacketParser.Logic.SendHelper;

namespace PacketParser.Entities.Interfaces
{
    public interface IEntitiesDeliveryStatus : IHasGuid
    {
        EntityPart EntityPart { get; set; }
        bool SendToAcc { get; set; }
        short DepId { get; set; }
        int SenderHashId { get; set; }
        DateTime InsertTime { get; set; }
        DateTime Modified { get; set; }
    }
}
