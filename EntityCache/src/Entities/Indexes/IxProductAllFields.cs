/*
 * Holds one row per WordId and EntityGuid pair, enforced by a unique two-column index. TableName
 * returns the class name, which is also sqlite-net's default table name.
 */
using PacketParser.Entities.Interfaces;

using SQLite;

using System;

namespace EntityCache.Entities.Indexes
{
    public class IxProductAllFields : IIndexEntity
    {
        [IndexedAttribute(Name = "pk", Order = 1, Unique = true)]
        public int WordId { get; set; }
        [IndexedAttribute(Name = "pk", Order = 2, Unique = true)]
        public Guid EntityGuid { get; set; }

        public string TableName()
        {
            return "IxProductAllFields";
        }
    }
}
