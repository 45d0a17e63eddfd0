using System;
using PacketParser.Entities;
using SQLite;
using PacketParser.Entities.Interfaces;
using Newtonsoft.Json;

namespace EntityCache.Entities
{
    public partial class Visit : Serializable<IVisit>, IVisit, ISyncFromClient2Server<Visit>
    {
        /// <summary>
        /// Visit keyed by Guid; it also carries the sync delivery fields.
        /// </summary>
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public DateTime ScheduledDate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime CreationdDate { get; set; }
        public string Description { get; set; }
        public int VisitNo { get; set; }
        public bool VisitIsCompleted { get; set; }
        public string SerializedTicketGuids { get; set; }
        /// <summary>
        /// The unique index lets no two visits hold the same SerializedData text, so duplicate
        /// payloads are rejected on insert; SQLite still allows many NULLs.
        /// </summary>
        [Indexed(Unique = true)]
        public string SerializedData { get; set; }

        /// <summary>
        /// Parses JSON into T; on failure the error is logged and then rethrown unchanged, so
        /// callers still see the exception.
        /// </summary>
        public T FromString<T>(string data)
        {
            // The monitor is disposed even when deserialization throws.
            using (PerfMonitor p = new PerfMonitor())
            {
                try
                {
                    return JsonConvert.DeserializeObject<T>(data);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    throw;
                }
            }
        }
        #region ISyncFromClient2Server<Visit> Members

        /// <summary>
        /// Indexed so that rows can be selected by sync status without scanning the table.
        /// </summary>
        [Indexed]
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        #endregion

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
