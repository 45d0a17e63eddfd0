/*
 * Stores one Sanad line with Moein and Tafsil Guids, debit, credit, quantity, description and the
 * document it came from, tied to its header through MasterGuid.
 */
using System;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using SQLite;

namespace EntityCache.Entities
{
    public class Sanad_Det : ISanad_Det, IHasGuid, IHasMasterGuid
    {
        public DateTime Modified { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid TafsilGuid { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public Guid DecimalGuid { get; set; }
        public double Qt { get; set; }
        public string Description { get; set; }
        public Guid MasterGuid { get; set; }
        public Document AsType { get; set; }
        public Guid AsGuid { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; } = Guid.NewGuid();
        public int SanadNo { get; set; }
        public Guid MasterSanad { get; set; }
        public Document MasterType { get; set; }
    }
}
