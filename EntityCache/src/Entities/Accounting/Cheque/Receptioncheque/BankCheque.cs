/*
 * Plain SQLite row for IBankCheque whose own key is Guid, not GuidCheque, so several rows may
 * reference the same GuidCheque. It records DateM and DateSabt separately, along with the Sanad
 * number and status and an Avale2re_Transfer flag.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Cheque.Receptioncheque
{
    public class BankCheque : IBankCheque, IHasGuid
    {
        public Guid GuidCheque { get; set; }
        public Guid GuidBank { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public int SanadNO { get; set; }
        public short SanadSt { get; set; }
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime DateSabt { get; set; }
        public bool Avale2re_Transfer { get; set; }
        public DateTime Modified { get; set; }
    }
}
