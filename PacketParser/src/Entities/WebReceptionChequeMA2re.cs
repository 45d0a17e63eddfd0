/*
 * Property bag behind IReceptionChequeMA2re. It ties a ReceptionDate and an Is_Enteghali flag to
 * tafsil, moein and user Guid values, and nothing in it checks or derives any of them.
 */
using System;
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;

namespace PacketParser.Entities
{
    public class WebReceptionChequeMA2re : IReceptionChequeMA2re, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid UserGuid { get; set; }
        public DateTime ReceptionDate { get; set; }
        public bool Is_Enteghali { get; set; }
    }
}
