/*
 * Stores a log entry keyed by Guid. The unique index on the serialized payload means inserting a
 * second entry with identical SerializedData fails.
 */
using System;
using Newtonsoft.Json;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;

namespace EntityCache.Entities
{
    public class Log : Serializable<ILog>, ILog, IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

        public DateTime DateM { get; set; }
        public string Message { get; set; }
        public string UserDescription { get; set; }
        public LogPartEnum LogPart { get; set; }
        [Indexed(Unique = true)]
        public string SerializedData { get; set; }

        /// <summary>
        /// Deserializes any JSON string with Json.NET without reading this entry's fields. Failures
        /// are logged and rethrown, and the call is timed by PerfMonitor.
        /// </summary>
        public T FromString<T>(string data)
        {
            using (new PerfMonitor("FromString", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedEntityCache\\Entities\\Log.cs"))
            {
                try
                {
                    return JsonConvert.DeserializeObject<T>(data);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
    }
}
