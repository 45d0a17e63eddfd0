/*
 * Declares a row contract over IHasGuid under a MasterGuid for one PrdGuid in one DptGuid, with
 * double QtKasr and QtEzafe, a decimal UnitPrice and get-only KasrSum and EzafeSum that
 * implementers must supply.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting.Aghsat;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface IPrdAnbarGardaniDet : IHasGuid
    {
        Guid MasterGuid { get; set; }
        Guid PrdGuid { get; set; }
        Guid DptGuid { get; set; }
        double QtKasr { get; set; }
        double QtEzafe { get; set; }
        decimal UnitPrice { get; set; }
        decimal KasrSum { get; }
        decimal EzafeSum { get; }
    }
}
