/*
 * Caches a customer group in SQLite, keyed by Guid. It holds a name, description, Special and
 * Status flags, and default Moein and tafsil-level Guids, plus a helper that rebuilds any type
 * from JSON.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using System;

namespace EntityCache.Entities
{
    public class CustomerGroup : Serializable<ICusGroup>, ICusGroup
    {
        public CustomerGroup()
        {
        }

        public string Description { get; set; }

        public string Name { get; set; }

        public bool Special { get; set; }

        public bool Status { get; set; }

        public Guid MoeinDefaultGuid { get; set; }

        public Guid TafsilLevelGuid { get; set; }

        [SQLite.PrimaryKey]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public string SerializedData { get; set; }

        /// <summary>
        /// Deserializes data into T with Json.NET. Any error, including ArgumentNullException for
        /// null data, is logged and then rethrown, so the caller still sees the failure and never
        /// gets a default value. The PerfMonitor scope is disposed on either path.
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
