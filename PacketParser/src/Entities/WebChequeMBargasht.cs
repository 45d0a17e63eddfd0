/*
 * Data holder implementing IChequeMBargasht and IHasGuid, with settable auto-properties and no
 * behaviour.
 */
using Entities.Interfaces.Accounting.Cheque.Receptioncheque;
using PacketParser.Entities;
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebChequeMBargasht : IChequeMBargasht, IHasGuid
    {
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
        public int SanadNO { get; set; }
        /// <summary>
        /// BeforeSt and SanadSt are separate shorts with no range check.
        /// </summary>
        public short BeforeSt { get; set; }
        public short SanadSt { get; set; }
        public Guid Guid { get; set; }
        /// <summary>
        /// DateSabt and DateM are set independently.
        /// </summary>
        public DateTime DateSabt { get; set; }
        public DateTime Modified { get; set; }
        public Guid GuidCheque { get; set; }
    }
}
