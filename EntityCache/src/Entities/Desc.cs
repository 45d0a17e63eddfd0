/*
 * Caches a description entry in SQLite, keyed by Guid, tagged with a DescSection, and giving a
 * source and a destination that each have a TicketTargetEnum kind. It implements the
 * client-to-server sync contract and indexes ServerStatus so rows can be found by sync status.
 * Both sync callbacks throw NotSupportedException. FromString deserializes JSON and logs any
 * failure before rethrowing it.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace EntityCache.Entities
{
    public class Desc : Serializable<IDesc>, IDesc, PacketParser.Entities.Interfaces.ISyncFromClient2Server<Desc>
    {
        [SQLite.PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public DescSection Section { get; set; }

        public string Description { get; set; }

        public string SerializedData { get; set; }

        public TicketTargetEnum SourceType { get; set; }

        public string Source { get; set; }
        public TicketTargetEnum DestinationType { get; set; }
        public string Destination { get; set; }

        /// <summary>
        /// Parses data with Json.NET. Any exception, including one for null data, is logged and
        /// rethrown, so no value is returned on failure.
        /// </summary>
        public T FromString<T>(string data)
        {
            using (var perfMonitor = new PerfMonitor("FromString"))
            {
                try
                {
                    return JsonConvert.DeserializeObject<T>(data);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                    throw;
                }
            }
        }

        /// <summary>
        /// Any call throws, so delivery results cannot be applied to this entity.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del, CancellationToken token, short tryCount, string tranName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Any call throws, so save responses cannot be recorded on this entity.
        /// </summary>
        public Task<ReturnedSaveFuncInfo> SetSaveResultAsync(PacketParser.EventArgs.SaveResponse item, CancellationToken token, short tryCount, string tranName)
        {
            throw new NotSupportedException();
        }

        [SQLite.Indexed]
        public ServerStatusForClient ServerStatus { get; set; }

        public DateTime DeliveryDate { get; set; }

        public int DeliveryId { get; set; }
        public string DeliveryMessage { get; set; }
        public string DeliveryShortMessage { get; set; }
        public string HostRefrenced { get; set; }
    }
}
