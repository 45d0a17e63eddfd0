/*
 * Contract with only a DateM and a UserGuid beyond IHasGuid.
 */
using PacketParser.Entities;
using System;

namespace Entities.Interfaces.Accounting.Cheque.Pardakhtcheque
{
    public interface IChequeSHEbtal : IHasGuid
    {


        DateTime DateM { get; set; }


        Guid UserGuid { get; set; }



    }
}
