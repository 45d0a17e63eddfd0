/*
 * Notification contract with a read-only Body, a settable type and event time, and identity from
 * IHasGuid.
 */
using System;

namespace PacketParser.Entities.Interfaces.Notification
{
    public interface ICrmNotification : IHasGuid
    {
        string Body { get; }
        EnumNotification Type { get; set; }
        DateTime EventTime { get; set; }
    }
}
