/*
 * Stores one dated price line with an Enheraf value and description, keyed by Guid. It is attached
 * to its master record through MasterGuid, as IHasMasterGuid requires.
 */
using PacketParser.Entities.Interfaces;
using System;
using PacketParser.EventArgs;
using SQLite;

namespace EntityCache.Entities
{
    public class RasGiriDet : IRasGiriDet, PacketParser.Entities.IHasGuid, IHasMasterGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime DateM { get; set; }
        public decimal Price { get; set; }
        public float Enheraf { get; set; }
        public string Description { get; set; }
        public DateTime Modified { get; set; }
        public Guid MasterGuid { get;set; }
    }
}
