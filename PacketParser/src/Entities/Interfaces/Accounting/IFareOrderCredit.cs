/*
 * Declares a read-write contract over IHasGuid pairing a TafsilGuid and a MoeinGuid with their
 * name strings, a long TafsilCode, a Status flag and an int ViewOrder.
 */
using System;
using PacketParser.Settings.Accounting;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IFareOrderCredit : IHasGuid
    {
        Guid Guid { get; set; }
        Guid TafsilGuid { get; set; }
        Guid MoeinGuid { get; set; }
        bool Status { get; set; }
        int ViewOrder { get; set; }
        string TafsilName { get; set; }
        long TafsilCode { get; set; }
        string MoeinName { get; set; }
    }
}
