/*
 * Stores one row per WordId and EntityGuid pair, kept unique by a two-column index. TableName
 * returns the class name, which sqlite-net also uses by default.
 */
using PacketParser.Entities.Interfaces;

using SQLite;

using System;

namespace EntityCache.Entities.Indexes
{
    public class IxProductDescField : IIndexEntity
    {
        [IndexedAttribute(Name = "pk", Order = 1, Unique = true)]
        public int WordId { get; set; }
        [IndexedAttribute(Name = "pk", Order = 2, Unique = true)]
        public Guid EntityGuid { get; set; }

        public string TableName()
        {
            return "IxProductDescField";
        }
    }
}
