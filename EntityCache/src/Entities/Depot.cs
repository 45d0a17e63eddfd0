using System;
using PacketParser.Entities;
using SQLite;

namespace EntityCache.Entities
{
    /// <summary>
    /// Depot keyed by Guid; Status and Manfi default to false when unset.
    /// </summary>
    public class Depot : Serializable<IDepot>, IDepot
    {
        public string Description { get; set; }
        public bool Manfi { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }

    }
}
