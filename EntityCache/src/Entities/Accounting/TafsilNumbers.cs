/*
 * Maps CalcedNumber, Prefix and Title to a TafsilGuid and OriginalNumber pair in a sqlite-net
 * table with no primary key.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region ITafsilNumbers
    public class TafsilNumbers : ITafsilNumbers
    {
        /// <summary>
        /// Both attributes share the name IX_TafsilNumber, so together they declare one unique
        /// index ordered TafsilGuid then OriginalNumber.
        /// </summary>
        [Indexed(Name = "IX_TafsilNumber", Order = 1, Unique = true)]
        public Guid TafsilGuid { get; set; }
        [Indexed(Name = "IX_TafsilNumber", Order = 2, Unique = true)]
        public long OriginalNumber { get; set; }
        public long CalcedNumber { get; set; }
        public short Prefix { get; set; }
        public string Title { get; set; }
    }
   
    #endregion
}
