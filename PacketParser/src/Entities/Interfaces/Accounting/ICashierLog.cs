/*
 * Describes one logged cashier action. It records the document touched (SanadGuid, SanadType), the
 * action, the cashier and the user, and the serial before and after in Ser_OLD and Ser_New.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ICashierLog:IHasGuid
    {
        Guid SanadGuid { get; set; }
        Document SanadType { get; set; }
        string Title { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }
        Guid UserGuid { get; set; }
        Guid CashierGuid { get; set; }
        string Ser_OLD { get; set; }
        string Ser_New { get; set; }
        ENAction Action { get; set; }
        Document Part { get; set; }
    }
}
