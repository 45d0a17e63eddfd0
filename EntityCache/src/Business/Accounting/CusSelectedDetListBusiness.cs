/*
 * Holds the fields of a customer row picked under a master record. The display name and code are
 * not stored: each is derived through CusCompactBusiness from HGuid and TranName and is left out
 * of JSON.
 */
using Newtonsoft.Json;
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;
using Newtonsoft.Json.Converters;
using PacketParser.Entities;
using System.Threading;
using PacketParser;
using static PacketParser.Entities.WebErrorLog;

namespace EntityCache.Business.Accounting
{
    /// <summary>
    /// One customer row chosen under a document, identified by HGuid; the name and code are looked
    /// up on each read.
    /// </summary>
    public class CusSelectedDetListBusiness : ICusSelectedDetList
    {
        private string TranName { get; set; }
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid HGuid { get; set; }
        public short HType { get; set; }
        public Guid MasterGuid { get; set; }
        public string Description { get; set; }
        public bool IsChecked { get; set; }
        /// <summary>
        /// Each read runs a fresh lookup, so reading both CusName and CusCode calls Get twice per
        /// row. A missing customer gives an empty string rather than null.
        /// </summary>
        [JsonIgnore]
        public string CusName => CusCompactBusiness.Get(HGuid, TranName)?.FullName ?? "";
        [JsonIgnore]
        public string CusCode => CusCompactBusiness.Get(HGuid, TranName)?.Code ?? "";
        public CusSelectedDetListBusiness()
        {

        }

        static SemaphoreSlim _databaseSemaphore = new SemaphoreSlim(1, 1);
    }
}
