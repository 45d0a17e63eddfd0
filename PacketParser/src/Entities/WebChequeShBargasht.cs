/*
 * Data holder implementing IChequeSHBargasht and IHasGuid; all members are public auto-properties
 * with no logic.
 */
using Entities.Interfaces.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Entities;
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebChequeShBargasht : IChequeSHBargasht, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        /// <summary>
        /// SanadSt and SanadNo are numbers stored without range checks.
        /// </summary>
        public short SanadSt { get; set; }
        public int SanadNo { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }

    }
}
