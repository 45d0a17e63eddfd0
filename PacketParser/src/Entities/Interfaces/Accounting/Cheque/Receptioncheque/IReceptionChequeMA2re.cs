/*
 * Mirrors IPardakhtChequeSHA2re, with ReceptionDate in place of PardakhtDate and its own Guid and
 * Modified members added.
 */
using PacketParser.Entities;
using System;

namespace Entities.Interfaces.Accounting.Cheque.Receptioncheque
{
    public interface IReceptionChequeMA2re : IHasGuid
    {

        Guid Guid { get; set; }

        DateTime Modified { get; set; }
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        Guid UserGuid { get; set; }
        DateTime ReceptionDate { get; set; }
        bool Is_Enteghali { get; set; }



    }
}
