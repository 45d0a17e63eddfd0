/*
 * Carries one CRM notification as a serializable entity: an identifying Guid, a Modified stamp,
 * the Body text, its EnumNotification type and the EventTime it refers to.
 */
using PacketParser.Entities.Interfaces.Notification;
using System;

namespace PacketParser.Entities.Notification
{
    public class WebCrmNotification : Serializable<WebCrmNotification>,ICrmNotification, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Body { get; set; }
        public EnumNotification Type { get; set; }
        public DateTime EventTime { get; set; }
    }

}
