using System;
using System.Diagnostics.CodeAnalysis;
using PacketParser.Entities.Interfaces;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.Entities
{
    /// <summary>
    /// Lottery score for an order; Score is a float, so fractional scores are allowed but not
    /// exact.
    /// </summary>
    public class WebLotteryScore : ILotteryScore, IHasGuid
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
        /// فیش
        /// </summary>
        public Guid OrderGuid { get; set; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime DateM { get; set; }

        /// <summary>
        /// عضویت در طرف حساب
        /// </summary>
        public Guid CusGuid { get; set; }

        /// <summary>
        /// عضویت در حسابدار
        /// </summary>
        public Guid CashierGuid { get; set; }

        /// <summary>
        /// امتیاز
        /// </summary>
        public float Score { get; set; }

        /// <summary>
        /// شماره فیش دستی
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// وضعیت
        /// </summary>
        public LotteryStatus Status { get; set; }
    }
}
