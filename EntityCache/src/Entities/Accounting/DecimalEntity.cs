/*
 * A sqlite-net row keyed by Guid that implements IDecimal. LastPrice and LastUpdate are stored
 * values. Nothing in this class refreshes them from DecimalUpdates rows, so they change only when
 * code assigns them.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    #region IDecimal
    public  class DecimalEntity : IDecimal
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public string Description { get; set; }
        public string Abstract { get; set; }
        public DateTime LastUpdate { get; set; }
        public decimal LastPrice { get; set; }
        public short IconIndex { get; set; }
        public DateTime Modified { get; set; }
        public bool Status { get; set; }

    }
    #endregion
}
