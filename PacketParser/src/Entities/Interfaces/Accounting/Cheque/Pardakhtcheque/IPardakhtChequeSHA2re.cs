/*
 * Contract linking a record to TafsilGuid, MoeinGuid and UserGuid, with a PardakhtDate and an
 * Is_Enteghali flag.
 */
using System;
using PacketParser.Entities;

namespace Entities.Interfaces.Accounting.Cheque.Pardakhtcheque
{
    public interface IPardakhtChequeSHA2re : IHasGuid
    {
        Guid TafsilGuid { get; set; }
        
        Guid MoeinGuid { get; set; }
        
        Guid UserGuid { get; set; }
        DateTime PardakhtDate { get; set; }
        bool Is_Enteghali { get; set; }



    }
}
