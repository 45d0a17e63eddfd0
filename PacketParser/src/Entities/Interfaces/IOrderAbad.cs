/*
 * Ties a ShapeInfo to an order detail through OrderType, DetailGuid and RefrencedGuid, and gives
 * it its own Guid and modified time.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface IOrderAbad : IHasGuid
    {
        Document OrderType { get; set; }
        Guid DetailGuid { get; set; }
        Guid RefrencedGuid { get; set; }
        ShapeInfo ShapeInfo { get; set; }
        Guid Guid { get; set; }
        DateTime Modified { get; set; }
    }
}
