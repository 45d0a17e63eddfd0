/*
 * Contract for a cheque book with a SerialNumber, a BankGuid and an IsSaderShode flag.
 */
using PacketParser.Entities;
using System;

namespace Entities.Interfaces.Accounting.Cheque
{
    public interface IChequeBook : IHasGuid
    {
        string SerialNumber { get; set; }

        Guid BankGuid { get; set; }

        bool IsSaderShode { get; set; }



    }
}
