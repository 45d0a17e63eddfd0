/*
 * Maps a ticket detail entry, tied to a ticket by MasterGuid, to an SQLite table through
 * sqlite-net, with source, destination, text, dates and sync fields. Its two date strings are
 * computed from the stored dates on each read. FromString deserializes JSON into any type, logging
 * and rethrowing errors, and both delivery methods always throw NotSupportedException.
 */
using Newtonsoft.Json;

using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using SQLite;
using System;

namespace EntityCache.Entities.Tickets
{
    public class TicketDet : Serializable<ITicketDet>, ITicketDet, ISyncFromClient2Server<TicketDet>
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public bool Seen { get; set; }

        public DateTime Modified { get; set; }

        public Guid MasterGuid { get; set; }

        public DateTime DateM { get; set; }

        /// <summary>
        /// Get-only, so it is derived from DateM on every read; to change it, set DateM.
        /// </summary>
        public string DateSh { get => Calendar.MiladiToShamsi(DateM); }

        public TicketTargetEnum SourceType { get; set; }

        public string Source { get; set; }

        public string SourceName { get; set; }

        public string Desc { get; set; }

        public DateTime? NextDateM { get; set; }

        /// <summary>
        /// Computed from NextDateM on each read. What it yields when NextDateM is null depends on
        /// Calendar.MiladiToCalture.
        /// </summary>
        public string NextDateSh { get => Calendar.MiladiToCalture(NextDateM); }

        public TicketTargetEnum DestinationType { get; set; }

        /// <summary>
        /// Unique index: an insert that repeats another row's non-null SerializedData fails.
        /// </summary>
        [Indexed(Unique = true)]
        public string SerializedData { get; set; }

        public DateTime InsertDate { get; set; }

        public string Destination { get; set; }

        [IndexedAttribute]
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Follows the same Newtonsoft.Json path as the other ticket types: the error is logged
        /// inside the PerfMonitor scope, then rethrown with its stack intact.
        /// </summary>
        public T FromString<T>(string data)
        {

            using (new PerfMonitor())
            {
                try
                {
                    return JsonConvert.DeserializeObject<T>(data);
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    throw;
                }
            }
        }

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
