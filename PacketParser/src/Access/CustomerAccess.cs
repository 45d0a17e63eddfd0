/*
 * Holds twenty boolean flags that all start as true, each tagged with a Persian label. Every
 * descriptive auto-property has a single-letter twin, a through t, whose getter returns it and
 * whose setter assigns it. The twins add no state of their own, so the class stores exactly twenty
 * values however it is accessed. Both names of each pair carry DefaultValue(true), matching the
 * initializer.
 */
using PacketParser.Access;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PacketParser.Access
{
    public class CustomerAccess
    {
        /// <summary>
        /// Every flag is initialised to true, and DefaultValue(true) states the same value.
        /// Changing one without the other would make a freshly built object differ from the value
        /// that default-aware tools assume.
        /// </summary>
        [PersianName("مشاهده لیست اشخاص"), DefaultValue(true)]
        public bool Customer_See { get; set; } = true;
        [PersianName("افزودن شخص جدید"), DefaultValue(true)]
        public bool Customer_Insert { get; set; } = true;
        [PersianName("حذف اشخاص موجود"), DefaultValue(true)]
        public bool Customer_Delete { get; set; } = true;
        [PersianName("ویرایش اشخاص موجود"), DefaultValue(true)]
        public bool Customer_Update { get; set; } = true;
        [PersianName("چاپ لیست اشخاص"), DefaultValue(true)]
        public bool Customer_Print { get; set; } = true;
        [PersianName("مشاهده گزارش گردش عملکرد اشخاص"), DefaultValue(true)]
        public bool Customer_SeeGardesh { get; set; } = true;
        [PersianName("چاپ گزارش گردش عملکرد اشخاص"), DefaultValue(true)]
        public bool Customer_PrintGardesh { get; set; } = true;
        [PersianName("مشاهده گزارش تفصیلی حساب اشخاص"), DefaultValue(true)]
        public bool Customer_SeeGardeshDetail { get; set; } = true;
        [PersianName("چاپ گزارش تفصیلی حساب اشخاص"), DefaultValue(true)]
        public bool Customer_PrintGardeshDetail { get; set; } = true;
        /// <summary>
        /// Like its neighbours, this flag is an independent boolean. Nothing in this class links it
        /// to any other flag or derives it from one.
        /// </summary>
        [PersianName("دسترسی به اشخاص بخصوص"), DefaultValue(true)]
        public bool Customer_DastrasiBeAshkhaseKhas { get; set; } = true;
        [PersianName("اصلاح مانده ابتدای دوره اشخاص"), DefaultValue(true)]
        public bool Customer_UpdateFirstAccount { get; set; } = true;
        [PersianName("لیست انتخابی اشخاص"), DefaultValue(true)]
        public bool Customer_SelectionList { get; set; } = true;
        [PersianName("گزارشات تجمیعی فروش اشخاص"), DefaultValue(true)]
        public bool Customer_Sell_Report { get; set; } = true;
        [PersianName("گزارشات تجمیعی خرید اشخاص"), DefaultValue(true)]
        public bool Customer_Buy_Report { get; set; } = true;
        [PersianName("گزارشات تجمیعی برگشت از فروش اشخاص"), DefaultValue(true)]
        public bool Customer_BSell_Report { get; set; } = true;
        [PersianName("گزارشات تجمیعی برگشت از خرید اشخاص"), DefaultValue(true)]
        public bool Customer_BBuy_Report { get; set; } = true;
        [PersianName("گزارشات تجمیعی سود فروش اشخاص"), DefaultValue(true)]
        public bool Customer_Sood_Report { get; set; } = true;
        [PersianName("گزارش آخرین فروش مشتریان"), DefaultValue(true)]
        public bool Customer_Last_Report { get; set; } = true;
        [PersianName("گزارش سن بدهی (پته بدهکاران"), DefaultValue(true)]
        public bool Customer_Bedehi_Generation { get; set; } = true;
        [PersianName("ارسال و دریافت داده ها از طریق فایل اکسل"), DefaultValue(true)]
        public bool Customer_Excel { get; set; } = true;

        /// <summary>
        /// The letters a to t follow the declaration order of the twenty flags with no gaps: a
        /// forwards to Customer_See, j to Customer_DastrasiBeAshkhaseKhas, t to Customer_Excel.
        /// Setting any letter writes straight through to its paired flag.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get { return Customer_See; } set { Customer_See = value; } }
        [DefaultValue(true)]
        public bool b { get { return Customer_Insert; } set { Customer_Insert = value; } }
        [DefaultValue(true)]
        public bool c { get { return Customer_Delete; } set { Customer_Delete = value; } }
        [DefaultValue(true)]
        public bool d { get { return Customer_Update; } set { Customer_Update = value; } }
        [DefaultValue(true)]
        public bool e { get { return Customer_Print; } set { Customer_Print = value; } }
        [DefaultValue(true)]
        public bool f { get { return Customer_SeeGardesh; } set { Customer_SeeGardesh = value; } }
        [DefaultValue(true)]
        public bool g { get { return Customer_PrintGardesh; } set { Customer_PrintGardesh = value; } }
        [DefaultValue(true)]
        public bool h { get { return Customer_SeeGardeshDetail; } set { Customer_SeeGardeshDetail = value; } }
        [DefaultValue(true)]
        public bool i { get { return Customer_PrintGardeshDetail; } set { Customer_PrintGardeshDetail = value; } }
        [DefaultValue(true)]
        public bool j { get { return Customer_DastrasiBeAshkhaseKhas; } set { Customer_DastrasiBeAshkhaseKhas = value; } }
        [DefaultValue(true)]
        public bool k { get { return Customer_UpdateFirstAccount; } set { Customer_UpdateFirstAccount = value; } }
        [DefaultValue(true)]
        public bool l { get { return Customer_SelectionList; } set { Customer_SelectionList = value; } }
        [DefaultValue(true)]
        public bool m { get { return Customer_Sell_Report; } set { Customer_Sell_Report = value; } }
        [DefaultValue(true)]
        public bool n { get { return Customer_Buy_Report; } set { Customer_Buy_Report = value; } }
        /// <summary>
        /// o and p pair with Customer_BSell_Report and Customer_BBuy_Report respectively. They are
        /// not aliases of Customer_Sell_Report or Customer_Buy_Report, which pair with m and n.
        /// </summary>
        [DefaultValue(true)]
        public bool o { get { return Customer_BSell_Report; } set { Customer_BSell_Report = value; } }
        [DefaultValue(true)]
        public bool p { get { return Customer_BBuy_Report; } set { Customer_BBuy_Report = value; } }
        [DefaultValue(true)]
        public bool q { get { return Customer_Sood_Report; } set { Customer_Sood_Report = value; } }
        [DefaultValue(true)]
        public bool r { get { return Customer_Last_Report; } set { Customer_Last_Report = value; } }
        [DefaultValue(true)]
        public bool s { get { return Customer_Bedehi_Generation; } set { Customer_Bedehi_Generation = value; } }
        /// <summary>
        /// t is the twentieth alias and closes the mapping, so every descriptive flag in this class
        /// has exactly one letter partner.
        /// </summary>
        [DefaultValue(true)]
        public bool t { get { return Customer_Excel; } set { Customer_Excel = value; } }


    }

}
