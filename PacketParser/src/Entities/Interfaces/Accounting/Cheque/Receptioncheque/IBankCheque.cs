/*
 * Contract tying GuidCheque to GuidBank with SanadNO and SanadSt, DateM, DateSabt and Modified
 * dates, a UserGuid and an Avale2re_Transfer flag; it declares its own Guid member.
 */
using System;
using PacketParser.Entities;

namespace Entities.Interfaces.Accounting.Cheque.Receptioncheque
{
    public interface IBankCheque : IHasGuid
    {

        Guid GuidBank { get; set; }

        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }
        int SanadNO { get; set; }
        short SanadSt { get; set; }
        Guid Guid { get; set; }
        DateTime DateSabt { get; set; }
        bool Avale2re_Transfer { get; set; }



        DateTime Modified { get; set; }
        Guid GuidCheque { get; set; }

    }
}
