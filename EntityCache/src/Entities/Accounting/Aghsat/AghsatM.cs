/*
 * Defines a SQLite table row keyed by Guid that holds stored columns together with display-ready
 * values, such as text dates and names, for the IAghsatAshkhas contract. The type also implements
 * ISyncFromClient2Server, and it keeps the sync state (ServerStatus and the Delivery fields) as
 * ordinary columns. Its two sync callbacks are not implemented here and throw instead.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Aghsat
{
    public class AghsatM : IAghsatAshkhas, IHasGuid, ISyncFromClient2Server<AghsatM>
    {
        /// <summary>
        /// Guid is the table's primary key, so a plain insert of a Guid that already exists
        /// violates the key constraint instead of adding a second row.
        /// </summary>
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public int Id2 { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public HesabType HType { get; set; }
        public string Description { get; set; }
        public DateTime DateSarResid { get; set; }
        public DateTime Date { get; set; }
        public Guid UserGuid { get; set; }
        public Guid ReceptionGuid { get; set; }
        public decimal Price { get; set; }
        public decimal ReceptionSum { get; set; }
        public string ReceptionDescription { get; set; }
        public bool Checked { get; set; }
        public int ReceptionId2 { get; set; }
        public string UserName { get; set; }
        public string FullCode { get; set; }
        public string Code { get; set; }
        public string FullName { get; set; }
        public string ReceptionSanadNo { get; set; }
        public string ReceptionDateSh { get; set; }
        /// <summary>
        /// ReceptionDateM is the only nullable date, so it can hold null. Every other DateTime
        /// property here reads as DateTime.MinValue if it is never assigned.
        /// </summary>
        public DateTime? ReceptionDateM { get; set; }
        public string DateSh { get; set; }
        public string DateSarResidSh { get; set; }
        public int TypePardakht { get; set; }
        public string Mounth { get; set; }
        public int Count { get; set; }
        public Guid GuidGroup { get; set; }
        public decimal PriceMande { get; set; }
        public decimal PriceSum { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Every call throws NotSupportedException before it touches its arguments. A sync path
        /// that reports a delivery to this type gets that exception, not a saved result.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetDeliveryAsync(PacketParser.Entities.WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Every call likewise throws NotSupportedException, whatever SaveResponse, tryCount or
        /// cancellation token is passed.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }
    }
}
