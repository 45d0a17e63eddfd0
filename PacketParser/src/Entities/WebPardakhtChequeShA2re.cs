/*
 * Holds one record's Guid, Modified time, tafsil, moein and user Guids, its PardakhtDate and the
 * Is_Enteghali flag, all as plain settable properties.
 */
using Entities.Interfaces.Accounting.Cheque.Pardakhtcheque;
using System;

namespace PacketParser.Entities
{
    public class WebPardakhtChequeShA2re : IPardakhtChequeSHA2re
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public Guid TafsilGuid { get; set; }
        public Guid MoeinGuid { get; set; }
        public Guid UserGuid { get; set; }
        public DateTime PardakhtDate { get; set; }
        public bool Is_Enteghali { get; set; }
    }
}
