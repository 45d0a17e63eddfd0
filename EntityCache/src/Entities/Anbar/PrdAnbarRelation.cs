/*
 * Maps one row per PrdGuid and AnbarGuid pair to an SQLite table through sqlite-net attributes,
 * holding amount, minimum, price and status values.
 */
using PacketParser.Entities;

using SQLite;

using System;

namespace EntityCache.Entities.Anbar
{
    public class PrdAnbarRelation : IPrdAnbarRelation
    {
        /// <summary>
        /// When read back, the key is always PrdGuid's text followed by AnbarGuid's. Default Guid
        /// text is 36 characters, so Pk is 72 characters long.
        /// </summary>
        [PrimaryKeyAttribute]
        public string Pk { get { return String.Format("{0}{1}", this.PrdGuid, this.AnbarGuid); } set { _pk = value; } }

        private string _pk="";

        [IndexedAttribute(Name = "ix_PrdAnbarRelation", Order = 1, Unique = true)]
        public Guid PrdGuid { get; set; }

        [IndexedAttribute(Name = "ix_PrdAnbarRelation", Order = 2, Unique = true)]
        public Guid AnbarGuid { get; set; }

        public double Amount { get; set; }

        public double Min { get; set; }

        public float AmountFirst { get; set; }
        public decimal Price { get; set; }

        public bool Status { get; set; }

        public DateTime Modified { get; set; }
    }
}
