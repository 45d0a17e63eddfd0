/*
 * Index entry pairing a numeric WordId with an entity Guid, with a table name taken from the
 * runtime type.
 */
using System;
using EntityCache.Entities;
using PacketParser.Entities.Interfaces;

namespace EntityCache.Business
{
    public class IndexEntityBusiness : IIndexEntity
    {
        public IndexEntityBusiness()
        {
        }

        public int WordId { get; set; }

        public Guid EntityGuid { get; set; }

        public virtual string TableName()
        {
            return GetType().Name;
        }
    }
}
