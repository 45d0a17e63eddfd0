using System;
using System.Diagnostics.CodeAnalysis;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    /// <summary>
    /// Lottery entry tied to an order, customer and cashier; PardakhtGuid is null when no payment
    /// is linked.
    /// </summary>
    public class WebLottery : ILottery, IHasGuid
    {
        /// <summary>
        /// کد یکتای سرتاسری
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// آخرین تاریخ اصلاح
        /// </summary>
        public DateTime Modified { get; set; }

        /// <summary>
        /// شماره فیش
        /// </summary>
        public Guid OrderGuid { get; set; }

        /// <summary>
        /// عضویت در طرف حساب
        /// </summary>
        public Guid CusGuid { get; set; }

        /// <summary>
        /// عضویت در حسابدار
        /// </summary>
        public Guid CashierGuid { get; set; }

        /// <summary>
        /// پرداخت
        /// </summary>
        public Guid? PardakhtGuid { get; set; }

        /// <summary>
        /// تاریخ ثبت
        /// </summary>
        public DateTime DateM { get; set; }

        /// <summary>
        /// شماره واریزی
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// وضعیت
        /// </summary>
        public LotteryStatus Status { get; set; }
    }
}
