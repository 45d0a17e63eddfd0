/*
 * Declares a read-write contract over IHasGuid with the same Order, Cus and Cashier links as
 * ILottery plus a float Score; float keeps about seven significant digits.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
    public interface ILotteryScore : IHasGuid
    {
        Guid OrderGuid { get; set; }
        DateTime DateM { get; set; }
        Guid CusGuid { get; set; }
        Guid CashierGuid { get; set; }
        float Score { get; set; }
        string Description { get; set; }
        LotteryStatus Status { get; set; }
    }
}
