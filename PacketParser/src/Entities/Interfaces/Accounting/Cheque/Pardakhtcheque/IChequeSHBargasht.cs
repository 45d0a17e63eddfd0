/*
 * Contract adding SanadSt, SanadNo, a DateM and a UserGuid to an IHasGuid record.
 */
using PacketParser.Entities;
using System;

namespace Entities.Interfaces.Accounting.Cheque.Pardakhtcheque
{
    public interface IChequeSHBargasht : IHasGuid
    {
        short SanadSt { get; set; }
        int SanadNo { get; set; }
        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }



    }
}
