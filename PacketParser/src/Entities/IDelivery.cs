/*
 * Delivery record with an int DeliveryId, date, DeliveryStatus flag, messages and an EntityPart;
 * DateSh is read-only.
 */
using System;

namespace PacketParser.Entities
{
    public interface IDelivery: IHasGuid
    {
        string DateSh { get; }
        DateTime DeliveryDate { get; set; }
        int DeliveryId { get; set; }
        bool DeliveryStatus { get; set; }
        string Message { get; set; }
        string ShortMessage { get; set; }
        EntityPart Part { get; set; }
    }
}
