/*
 * Maps a ticket part, with name, description, status, an Int16 Index and a ParentGuid link, to an
 * SQLite table through sqlite-net, plus sync state and delivery reply fields. FromString turns
 * JSON text into a requested type, logging and rethrowing failures, and both delivery methods
 * always throw NotSupportedException.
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
    public class TicketPart : Serializable<ITicketPart>, ITicketPart, ISyncFromClient2Server<TicketPart>
    {
        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public string Name { get; set; }

        public Guid ParentGuid { get; set; }

        public string Desc { get; set; }

        public bool Status { get; set; }

        /// <summary>
        /// A 16-bit value, so it holds at most 32767.
        /// </summary>
        public Int16 Index { get; set; }

        public TicketTargetEnum SourceType { get; set; }

        public string Source { get; set; }

        public TicketTargetEnum DestinationType { get; set; }

        public string Destination { get; set; }

        /// <summary>
        /// Unique index: inserting a part whose non-null SerializedData matches another row's
        /// fails.
        /// </summary>
        [Indexed(Unique = true)]
        public string SerializedData { get; set; }

        /// <summary>
        /// Deserializes with Newtonsoft.Json into any T. An error is logged, then rethrown by the
        /// bare throw, so the caller still sees the original exception and stack.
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

        [IndexedAttribute]
        public ServerStatusForClient ServerStatus { get; set; }
        public DateTime DeliveryDate { get; set; }
        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }

        /// <summary>
        /// Not supported here: it always throws, so delivery results cannot be applied through this
        /// type.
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
