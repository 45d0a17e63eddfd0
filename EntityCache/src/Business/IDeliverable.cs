 /*
  * Exposes an item's delivery date, its full and short messages and its server status; only the
  * Android short message is read-only.
  */
 using PacketParser.Entities;
 using System;

 namespace EntityCache.Business
 {
     public interface IDeliverable
     {
         DateTime DeliveryDate { get; set; }
         string DeliveryMessage { get; set; }
         string DeliveryShortMessage { get; set; }
         string DeliveryShortMessageForAndroid { get; }
         ServerStatusForClient ServerStatus { get; set; }
     }
 }
