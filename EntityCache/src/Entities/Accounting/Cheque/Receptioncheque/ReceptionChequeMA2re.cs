/*
 * Plain SQLite row keyed by Guid for IReceptionChequeMA2re. It holds TafsilGuid and MoeinGuid
 * references, the UserGuid, a ReceptionDate and an Is_Enteghali flag, and it has no GuidCheque
 * field.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using PacketParser.Entities;
using SQLite;
using System;

namespace EntityCache.Entities.Accounting.Cheque.Receptioncheque
{
    public class ReceptionChequeMA2re : IReceptionChequeMA2re, IHasGuid
    {
        [PrimaryKey]
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid UserGuid { get; set; }
        public DateTime ReceptionDate { get; set; }
        public bool Is_Enteghali { get; set; }
    }
}
