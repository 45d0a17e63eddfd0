/*
 * Plain SQLite row for IChequeMBargasht, keyed by its own Guid rather than by GuidCheque, so one
 * GuidCheque value can appear in more than one row. BeforeSt and SanadSt are both short values
 * stored side by side.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Cheque.Receptioncheque
{
    public class ChequeMBargasht : IChequeMBargasht, IHasGuid
    {
        public Guid GuidCheque { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public int SanadNO { get; set; }
        public short BeforeSt { get; set; }
        public short SanadSt { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime DateSabt { get; set; }
        public DateTime Modified { get; set; }
    }
}
