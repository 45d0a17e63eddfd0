/*
 * Same members as IChequeSHBargasht (SanadSt, SanadNo, DateM and UserGuid), declared as a separate
 * contract.
 */
using System;
using PacketParser.Entities;

namespace Entities.Interfaces.Accounting.Cheque.Pardakhtcheque
{
    public interface IChequeSHPardakht : IHasGuid
    {
        short SanadSt { get; set; }
        int SanadNo { get; set; }
        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }
        
    }
}
