/*
 * Plain SQLite row keyed by Guid for IChequeSHPardakht. Its columns match ChequeSHBargasht exactly
 * (SanadSt, SanadNo, DateM, UserGuid, Modified), so the two classes differ only in table and
 * contract.
 */
using Entities.Interfaces.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Cheque.Pardakhtcheque
{
    public class ChequeSHPardakht : IChequeSHPardakht, IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public short SanadSt { get; set; }
        public int SanadNo { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public DateTime Modified { get; set; }
    }
}
