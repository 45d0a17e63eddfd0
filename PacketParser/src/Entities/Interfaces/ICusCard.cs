/*
 * Contract for a card linked to a customer by CusGuid. It also carries CusCode and CusName
 * strings, a CardName, CardNO and Pass, DateStart and DateExpire, and an ST flag with STDesc and
 * STName.
 */
using PacketParser.Entities;
using System;

namespace Entities.Interfaces
{
    public interface ICusCard : IHasGuid
    {

        Guid Guid { get; set; }

        DateTime Modified { get; set; }
        Guid CusGuid { get; set; }
        string CardName { get; set; }

        string CardNO { get; set; }

        bool ST { get; set; }

        string STDesc { get; set; }

        string STName { get; set; }

        string CusCode { get; set; }

        string CusName { get; set; }

        string Pass { get; set; }

        DateTime DateStart { get; set; }

        DateTime DateExpire { get; set; }

        string Description { get; set; }








    }
}
