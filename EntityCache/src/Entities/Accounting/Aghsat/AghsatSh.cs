/*
 * SQLite row keyed by Guid that implements the IAghsatShakhsi and ISyncFromClient2Server
 * contracts. It stores Guid references (TafsilGuid, MoeinGuid, UserGuid, PardakhtGuid), an HType,
 * two dates and a decimal Price. It also has the same sync-state columns as AghsatM but none of
 * AghsatM's display-only text fields.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Aghsat
{
    public class AghsatSh : IAghsatShakhsi, IHasGuid, ISyncFromClient2Server<AghsatSh>
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public int ID2 { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public HesabType HType { get; set; }
        public string Description { get; set; }
        public DateTime DateSarResid { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public Guid PardakhtGuid { get; set; }
        public decimal Price { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Every call throws NotSupportedException, so delivery results cannot be recorded through
        /// this type.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetDeliveryAsync(PacketParser.Entities.WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Every call throws NotSupportedException, whatever response or retry count is passed.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }
    }
}
