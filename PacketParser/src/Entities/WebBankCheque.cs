/*
 * Plain data object implementing IBankCheque: ties GuidCheque to GuidBank and a UserGuid, with a
 * date, SanadNO and SanadSt values, a second date DateSabt and a transfer flag.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using System;

namespace PacketParser.Entities
{

    public class WebBankCheque : IBankCheque, IHasGuid
    {
        public Guid GuidBank { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public int SanadNO { get; set; }
        public short SanadSt { get; set; }
        public Guid Guid { get; set; }
        public DateTime DateSabt { get; set; }
        public bool Avale2re_Transfer { get; set; }
        public DateTime Modified { get; set; }
        public Guid GuidCheque { get; set; }
    }
}
