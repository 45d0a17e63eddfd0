/*
 * Contract for a cheque record linked by GuidCheque, holding SanadNO, SanadSt and a BeforeSt, a
 * UserGuid, and DateM, DateSabt and Modified dates.
 */
using System;
using PacketParser.Entities;

namespace Entities.Interfaces.Accounting.Cheque.Receptioncheque
{
    public interface IChequeMBargasht : IHasGuid
    {

        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }
        int SanadNO { get; set; }

        short BeforeSt { get; set; }
        short SanadSt { get; set; }
        Guid Guid { get; set; }
        DateTime DateSabt { get; set; }
        DateTime Modified { get; set; }
        Guid GuidCheque { get; set; }

    }
}
