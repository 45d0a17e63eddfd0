/*
 * Keeps one name pair in the SQLite cache, keyed by LName rather than Guid, with FName and a
 * Status flag. It also has the JSON helper used by the other cached entities.
 */
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities
{
    public class En2Fa : Serializable<En2Fa>, PacketParser.Entities.Interfaces.Accounting.IEn2Fa
    {
        public En2Fa()
        {
        }

        /// <summary>
        /// LName is the primary key, so two rows with the same LName cannot both be stored. Guid
        /// below is an ordinary column here.
        /// </summary>
        [PrimaryKey]
        public string LName { get; set; }

        public string FName { get; set; }

        public bool Status { get; set; }

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        /// <summary>
        /// Deserializes with Json.NET, then logs and rethrows any failure.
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
