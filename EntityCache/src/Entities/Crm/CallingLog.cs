/*
 * An internal sqlite-net row keyed by Guid that implements ICallingLog and
 * ISyncFromClient2Server<CallingLog>. It stores call timing, numbers, status and delivery fields.
 * The two sync methods do not become columns, because sqlite-net maps properties only. Both
 * methods throw on every call.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting.Crm;
using PacketParser.EventArgs;
using SQLite;
using System;

namespace EntityCache.Entities.Crm
{
    #region ICallingLog
    class CallingLog : ICallingLog, PacketParser.Entities.Interfaces.ISyncFromClient2Server<CallingLog>
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public Guid TicketGuid { get; set; }
        public string CallerIdNumber { get; set; }
        public short Rings { get; set; }
        public string DialedNumber { get; set; }
        public DateTime PickUpDateM { get; set; }
        /// <summary>
        /// Nullable, so the column accepts NULL, unlike PickUpDateM.
        /// </summary>
        public DateTime? HangUpDateM { get; set; }
        public DateTime DateM { get; set; }
        public Guid CoGuid { get; set; }
        public Guid ExGuid { get; set; }
        public EnumNotification Status { get; set; }
        public bool IsIncoming { get; set; }
        public bool IsCompleteCall { get; set; }
        public string Description { get; set; }
        public string DateSh { get; set; }
        public DateTime Modified { get; set; }
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        public int Version { get; set; }

        /// <summary>
        /// Throws NotSupportedException on every call without reading del, token, tryCount or
        /// tranName. Callers reaching it through ISyncFromClient2Server get the exception.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetDeliveryAsync(PacketParser.Entities.WebDelivery del, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Throws synchronously, before any Task is returned, so callers see the exception at the
        /// call itself rather than when awaiting.
        /// </summary>
        public System.Threading.Tasks.Task<PacketParser.BusinessLayer.ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, System.Threading.CancellationToken token, short tryCount, string tranName)
        {
            throw new System.NotSupportedException();
        }
    }
    #endregion
}
