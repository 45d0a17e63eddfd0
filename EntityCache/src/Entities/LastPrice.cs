/*
 * Records a price and date for a pair of product and Tafsil Guids. Two unique composite indexes,
 * pk and pk1, cover that same pair, so SQLite allows at most one row per pair. The class has no
 * primary key and reports its table name as LastPrice.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;
using SQLite;
using System;

namespace EntityCache.Entities
{
    public class LastPrice  : ILastPrice
    {
        [Indexed(Name = "pk", Order = 1, Unique = true)]
        [Unique(Name = "pk1", Order = 1, Unique = true)]
        public Guid PrdGuid { get; set; }
        [Indexed(Name = "pk", Order = 2, Unique = true)]
        [Unique(Name = "pk1", Order = 2, Unique = true)]
        public Guid TafsilGuid { get; set; }
        public DateTime Date { get; set; }

        /// <summary>
        /// Two unrelated Modified properties exist: this string on the class and a DateTime seen
        /// through ILastPrice. Neither is stored.
        /// </summary>
        [Ignore]
        public string Modified { get; set; }

        public decimal Price { get; set; }
        

        [Ignore]
        DateTime ILastPrice.Modified { get; set; }

        public bool Invalidated { get; set; }

        public string TableName()
        {
            try
            {
                return "LastPrice";
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "");
                return "";
            }
        }
    }
}
