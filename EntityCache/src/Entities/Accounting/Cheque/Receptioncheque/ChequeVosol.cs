/*
 * Plain SQLite row for IChequeVosol keyed by Guid. GuidCheque is an ordinary column with no index
 * or unique constraint, so the table does not stop two rows from holding the same GuidCheque. It
 * also stores DateM, DateSabt, UserGuid and the Sanad fields.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Cheque.Receptioncheque
{
    public class ChequeVosol : IChequeVosol, IHasGuid
    {
        public Guid GuidCheque { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public int SanadNO { get; set; }
        public short SanadSt { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime DateSabt { get; set; }
        public DateTime Modified { get; set; }
    }
}
