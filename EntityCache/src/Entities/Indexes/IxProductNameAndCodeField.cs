/*
 * Holds one row per WordId and EntityGuid pair, with a unique two-column index refusing
 * duplicates. TableName returns the class name, which is sqlite-net's default table name too.
 */
using PacketParser.Entities.Interfaces;

using SQLite;

using System;

namespace EntityCache.Entities.Indexes
{
    public class IxProductNameAndCodeField : IIndexEntity
    {
        [IndexedAttribute(Name = "pk", Order = 1, Unique = true)]
        public int WordId { get; set; }
        [IndexedAttribute(Name = "pk", Order = 2, Unique = true)]
        public Guid EntityGuid { get; set; }

        public string TableName()
        {
            return "IxProductNameAndCodeField";
        }
    }
}
