/*
 * Maps a product group row to an SQLite table through sqlite-net and serializes it as JSON. Each
 * group has a parent link through ParentGuid and keeps its technical information as text in
 * TechInfoData.
 */
using Newtonsoft.Json;

using PacketParser.Entities;
using PacketParser.Settings.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities
{
    public class ProductGroup : Serializable<IPrdGroup>, IPrdGroup
    {
        public int Level { get; set; }

        public long Code { get; set; }

        public string Description { get; set; }

        public long FullCode { get; set; }

        public string HtmlFull { get; set; }

        public string HtmlQuick { get; set; }

        public string Name { get; set; }

        public string Pic { get; set; }

        public bool Special { get; set; }

        [IndexedAttribute]
        public bool Status { get; set; }

        /// <summary>
        /// Parsed afresh from TechInfoData on each read, inside a PerfMonitor scope. A parse
        /// exception is logged and null is returned. There is no setter, so changes must be made by
        /// setting TechInfoData, and JsonIgnore keeps this parsed form out of JSON output.
        /// </summary>
        [JsonIgnore]
        public PrdGroupTechnicalInformations TechInfo
        {
            get
            {
                using (new PerfMonitor())
                {
                    try
                    {
                        return PrdGroupTechnicalInformations.FromString(TechInfoData);
                    }
                    catch (Exception exc)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(exc);
                    }
                    return null;
                }
            }
        }

        public string TechInfoData { get; set; }

        [PrimaryKeyAttribute]
        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public Guid ParentGuid { get; set; }
    }
}
