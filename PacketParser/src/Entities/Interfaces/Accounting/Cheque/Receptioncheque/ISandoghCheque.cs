/*
 * Contract tying GuidCheque to GuidSandogh, with an extra int Id2, SanadNO and SanadSt, a
 * UserGuid, and DateM, DateSabt and Modified dates.
 */
using PacketParser.Entities;
using System;

namespace Entities.Interfaces.Accounting.Cheque.Receptioncheque
{
    public interface ISandoghCheque : IHasGuid
    {

        Guid GuidCheque { get; set; }
        int Id2 { get; set; }
        Guid GuidSandogh { get; set; }
        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }
        int SanadNO { get; set; }
        short SanadSt { get; set; }
        Guid Guid { get; set; }
        
        
        DateTime Modified { get; set; }
        DateTime DateSabt { get; set; }



    }
}
