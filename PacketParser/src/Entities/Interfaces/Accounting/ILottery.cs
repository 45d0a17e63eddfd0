/*
 * Declares a read-write contract over IHasGuid linking an OrderGuid, a CusGuid and a CashierGuid,
 * with a nullable PardakhtGuid that may be absent, a DateM and a LotteryStatus.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ILottery : IHasGuid
    {
        Guid OrderGuid { get; set; }
        Guid CusGuid { get; set; }
        Guid CashierGuid { get; set; }
        Guid? PardakhtGuid { get; set; }
        DateTime DateM { get; set; }
        LotteryStatus Status { get; set; }
        string Description { get; set; }
    }
}
