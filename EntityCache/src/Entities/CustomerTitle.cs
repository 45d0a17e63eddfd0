/*
 * Caches a customer title, with its name and status, in SQLite keyed by Guid, and offers the same
 * JSON helper as the other cached entities.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using System;

namespace EntityCache.Entities
{
    public class CustomerTitle : Serializable<ICusTitle>, ICusTitle
    {
        public string Name { get; set; }

        public bool Status { get; set; }

        [SQLite.PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public string SerializedData { get; set; }

        /// <summary>
        /// Returns the Json.NET result for data as T. A parse failure is logged with an empty
        /// message and rethrown unchanged.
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
    }
}
