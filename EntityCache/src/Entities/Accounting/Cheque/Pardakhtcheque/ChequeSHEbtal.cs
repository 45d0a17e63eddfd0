/*
 * Plain SQLite row keyed by Guid for IChequeSHEbtal. It holds only DateM, UserGuid and Modified
 * and has no Sanad fields, unlike ChequeSHPardakht.
 */
using Entities.Interfaces.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Cheque.Pardakhtcheque
{
    public class ChequeSHEbtal : IChequeSHEbtal, IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public DateTime Modified { get; set; }
    }
}
