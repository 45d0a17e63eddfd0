/*
 * Plain SQLite row keyed by Guid for IChequeSHBargasht, with no logic. It stores SanadSt as a
 * short and SanadNo as an int, together with DateM, UserGuid and Modified.
 */
using Entities.Interfaces.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Cheque.Pardakhtcheque
{
    public class ChequeSHBargasht : IChequeSHBargasht, IHasGuid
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
