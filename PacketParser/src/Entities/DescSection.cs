using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    /// <summary>
    /// Numbers run 0..13, then jump to 50..52 and 60..62. A value cast from an int outside these
    /// has no named member and no PersianName label.
    /// </summary>
    public enum DescSection : int
    {
        /// <summary>
        /// نامشخص
        /// </summary>
        [PersianName("نامشخص")]
            None = 0,

        /// <summary>
        /// خرید
        /// </summary>
        [PersianName("خرید")]
            Buy = 1,

        /// <summary>
        /// برگشت از خرید
        /// </summary>
        [PersianName("برگشت از خرید")]
            BBuy = 2,

        /// <summary>
        /// فروش
        /// </summary>
        [PersianName("فروش")]
            Sell = 3,

        /// <summary>
        /// فاکتور برگشت از فروش
        /// </summary>
        [PersianName("فاکتور برگشت از فروش")]
        BSell = 4,

        /// <summary>
        /// سند دریافت
        /// </summary>
        [PersianName("سند دریافت")]
        Reception = 5,

        /// <summary>
        /// سند پرداخت
        /// </summary>
        [PersianName("سند پرداخت")]
            Pardakht = 6,

        /// <summary>
        /// سند حسابداری یک سطری
        /// </summary>
        [PersianName("سند حسابداری یک سطری")]
        SanadSimple = 7,

        /// <summary>
        /// سند حسابداری سطور
        /// </summary>
        [PersianName("سند حسابداری")]
        Sanad = 8,

        /// <summary>
        /// توضیحات فاکتورها
        /// </summary>
        [PersianName("اقلام فاکتورها")]
            Factor = 9,

        /// <summary>
        /// معایب ذکر شده
        /// </summary>
        [PersianName("معایب ذکر شده")]
        ResidProblem = 10,

        /// <summary>
        /// موارد درخواستی
        /// </summary>
        [PersianName("موارد درخواستی")]
        ResidDarkhast = 11,

        /// <summary>
        /// قرارداد
        /// </summary>
        [PersianName("قرارداد")]
        HozorGharadad = 12,

        /// <summary>
        /// فروش
        /// </summary>
        [PersianName("فروش")]
        Sell_ = 13,

        /// <summary>
        /// عنوان تیکت
        /// </summary>
        [PersianName("عنوان تیکت")]
        Tickettitle = 50,

        /// <summary>
        /// توضیحات تیکت
        /// </summary>
        [PersianName("توضیحات تیکت")]
        TicketDesc = 51,

        /// <summary>
        /// توضیحات جزئیات تیکت
        /// </summary>
        [PersianName("توضیحات جزئیات تیکت")]
        TicketDetDesc = 52,

        /// <summary>
        /// توضیحات ویزیت
        /// </summary>
        [PersianName("توضیحات ویزیت")]
        VisitDesc = 60,

        /// <summary>
        /// توضیحات مدیر
        /// </summary>
        [PersianName("توضیحات مدیر")]
        VisitDetAdminDesc = 61,

        /// <summary>
        /// توضیحات ویزیتور
        /// </summary>
        [PersianName("توضیحات ویزیتور")]
        VisitDetVisitorDesc = 62

    }
}
