/*
 * Minimal SQLite row keyed by Guid for the IAghsatM_Group contract. It holds a decimal Sum, an
 * integer Count and a Modified timestamp.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting.Aghsat;
using PacketParser.Entities;
using SQLite;

namespace EntityCache.Entities.Accounting.Aghsat
{
    public class AghsatM_Group : IAghsatM_Group, IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public decimal Sum { get; set; }
        public int Count { get; set; }
        public DateTime Modified { get; set; }
    }
}
