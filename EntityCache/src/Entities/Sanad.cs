/*
 * Stores a Sanad header keyed by Guid, with its total, date, description, number, SanadSt state,
 * user Guid and a temporary flag.
 */
using PacketParser.Entities;
using System;
using SQLite;

namespace EntityCache.Entities
{
    public class Sanad : ISanad, IHasGuid
    {
        public decimal Sum { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public DateTime DateM { get; set; }
        public string DateSh { get; }

        public string Description { get; set; }
        public int SanadNo { get; set; }
        public string SanadStName { get; }
        public SanadSt SanadSt { get; set; }
        public Guid UserGuid { get; set; }
        public bool IsTemp { get; set; }

        public decimal Debit { get; }
        public decimal Credit { get; }
    }
}
