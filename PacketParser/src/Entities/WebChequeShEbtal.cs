/*
 * Data holder implementing IChequeSHEbtal and IHasGuid, with four settable properties and no
 * validation or other behaviour.
 */
using Entities.Interfaces.Accounting.Cheque.Pardakhtcheque;
using PacketParser.Entities;
using System;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    public class WebChequeShEbtal : IChequeSHEbtal, IHasGuid
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public DateTime DateM { get; set; }
        public Guid UserGuid { get; set; }
    }
}
