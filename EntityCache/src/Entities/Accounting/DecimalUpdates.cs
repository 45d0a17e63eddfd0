/*
 * One price entry per sqlite-net row, keyed by Guid, with DecimalGuid as a plain Guid column that
 * has no link check.
 */
using PacketParser.Entities.Interfaces.Accounting;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting
{
    public class DecimalUpdates : IDecimalUpdates
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid DecimalGuid { get; set; }
        public DateTime DateM { get; set; }
        public decimal Price { get; set; }
    }
}
