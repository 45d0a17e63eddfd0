using System;

namespace PacketParser.Entities
{
    /// <summary>
    /// One item a sync reset drops.
    /// </summary>
    public class SyncResetItem
    {
        public Guid Guid { get; set; }
    }

    /// <summary>
    /// One item of a delivery read request.
    /// </summary>
    public class DeliveryReadModel
    {
    }
}
