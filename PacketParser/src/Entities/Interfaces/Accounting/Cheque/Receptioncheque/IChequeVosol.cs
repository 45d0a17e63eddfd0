/*
 * Contract with the same members as IChequeMBargasht except BeforeSt: GuidCheque, sanad fields,
 * UserGuid and three dates.
 */
using PacketParser.Entities;
using System;

namespace Entities.Interfaces.Accounting.Cheque.Receptioncheque
{
    public interface IChequeVosol : IHasGuid
    {

        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }
        int SanadNO { get; set; }
        short SanadSt { get; set; }
        Guid Guid { get; set; }
        DateTime DateSabt { get; set; }
        DateTime Modified { get; set; }
        Guid GuidCheque { get; set; }



    }
}
