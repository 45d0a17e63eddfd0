/*
 * A sqlite-net row keyed by Guid. TafsilName, TafsilCode and MoeinName are stored copies kept
 * beside the Guid references, so they keep their saved values until the row is written again.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IFareOrderCredit
    public class FareOrderCredit : IFareOrderCredit
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public bool Status { get; set; }
        public int ViewOrder { get; set; }
        public string TafsilName { get; set; }
        public long TafsilCode { get; set; }
        public string MoeinName { get; set; }
        public DateTime Modified { get; set; }
    }
    #endregion
}
