/*
 * Maps a ticket to an SQLite table through sqlite-net, with source, destination, status and seen
 * flag, plus fields that record its sync state with a server and the delivery reply. FromString
 * turns JSON text into any requested type, logging and rethrowing on failure. Both delivery-update
 * methods throw NotSupportedException, so calling either one always fails.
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
    public class Ticket : Serializable<ITicket>, ITicket, ISyncFromClient2Server<Ticket>
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public TicketTargetEnum SourceType { get; set; }

        public string Source { get; set; }

        public string Title { get; set; }

        public DateTime DateM { get; set; }

        public string DateSh { get; set; }

        public string Desc { get; set; }

        public Guid PartGuid { get; set; }

        public TicketTargetEnum DestinationType { get; set; }

        public string Destination { get; set; }

        public TicketStatusEnum TicketStatus { get; set; }

        public bool Seen { get; set; }

        /// <summary>
        /// Unique index: two tickets cannot share the same non-null SerializedData text, and an
        /// insert that repeats one fails. SQLite still lets several rows hold null here.
        /// </summary>
        [Indexed(Unique = true)]
        public string SerializedData { get; set; }

        /// <summary>
        /// Deserializes with Newtonsoft.Json into T, which need not be Ticket. The PerfMonitor is
        /// disposed whether the call returns or throws, and the bare throw keeps the original stack
        /// trace.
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

        /// <summary>
        /// Indexed so rows can be selected by sync status without a full table scan.
        /// </summary>
        [IndexedAttribute]
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
        public string SecondSide { get; set; }
        public string DescSecondSide { get ; set ; }
        public DateTime Modified { get ; set ; }
        public string LastConversation { get; set; }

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
