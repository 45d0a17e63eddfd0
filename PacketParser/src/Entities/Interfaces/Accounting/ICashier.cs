/*
 * Describes a cashier tied to a user through UserGuid. It holds a name, credentials, a status flag
 * and a list of CashierTime entries.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ICashier : IHasGuid
    {
        Guid Guid { get; set; }
        Guid UserGuid { get; set; }
        DateTime Modified { get; set; }
        string Name { get; set; }
        string UserName { get; set; }
        string Pass { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }
        bool Status { get; set; }
        List<CashierTime> CashierTime { get; set; }
    }
}
