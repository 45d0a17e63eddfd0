/*
 * An internal sqlite-net row keyed by Guid that implements ITafsilLevel, so only this assembly can
 * name the class. It carries a CodeMin and CodeMax pair and nine Moein Guid columns. It does not
 * check that the Guids exist.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region ITafsilLevel
    class TafsilLevel : ITafsilLevel
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public string Tbl { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// The class does not order these, so a row can be stored with CodeMin greater than
        /// CodeMax.
        /// </summary>
        public long CodeMin { get; set; }
        public long CodeMax { get; set; }
        public bool Checked { get; set; }
        public bool Status { get; set; }
        
        public Guid MoeinGuid { get; set; }
        public Guid MoeinSellGuid { get; set; }
        public Guid MoeinBuyGuid { get; set; }
        public Guid MoeinBackSellGuid { get; set; }
        public Guid MoeinBackBuyGuid { get; set; }
        public Guid MoeinReceptionGuid { get; set; }
        public Guid MoeinPardakhtGuid { get; set; }
        public Guid MoeinAmaniMaNazdDigaranGuid { get; set; }
        public Guid MoeinAmaniDigaranNazdMaGuid { get; set; }
    }
    #endregion
}
