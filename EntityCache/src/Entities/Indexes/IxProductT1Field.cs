/*
 * Links a WordId to an EntityGuid in a sqlite-net row with no primary key. Both properties join
 * one unique index named pk.
 */
using PacketParser.Entities.Interfaces;
using SQLite;
using System;

namespace EntityCache.Entities.Indexes
{
    public class IxProductT1Field : IIndexEntity, ISqlServeModel
    {
        [Indexed(Name = "pk", Order = 1, Unique = true)]
        public int WordId { get; set; }
        [Indexed(Name = "pk", Order = 2, Unique = true)]
        public Guid EntityGuid { get; set; }
        /// <summary>
        /// Returns a fixed name equal to the class name; as a method it does not become a column.
        /// </summary>
        public string TableName()
        {
            return "IxProductT1Field";
        }
    }
}
