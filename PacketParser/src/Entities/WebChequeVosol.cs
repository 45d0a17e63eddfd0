/*
 * Data holder implementing IChequeVosol and IHasGuid; it has the same members as
 * WebChequeMBargasht except BeforeSt.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using PacketParser.Entities;
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebChequeVosol : IChequeVosol, IHasGuid
    {
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public int SanadNO { get; set; }
        public short SanadSt { get; set; }
        public Guid Guid { get; set; }
        public DateTime DateSabt { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// GuidCheque is stored apart from this record's own Guid.
        /// </summary>
        public Guid GuidCheque { get; set; }
    }
}
