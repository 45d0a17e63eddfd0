using System;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;

namespace EntityCache.Entities
{
    public partial class SyncFromClient2ServerBusiness : PacketParser.Entities.IHasGuid, ISyncFromClient2Server<SyncFromClient2ServerBusiness>
    {
        /// <summary>
        /// No PrimaryKey here, unlike the other sync entities, so this type is not keyed by Guid in
        /// the shown mapping.
        /// </summary>
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// ServerStatus with the Delivery fields below records the server's reply for this item
        /// during sync.
        /// </summary>
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Delivery and save callbacks throw NotSupportedException, so sync code must not call them
        /// for this type.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetDeliveryAsync(PacketParser.Entities.WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }

        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }
    }
}
