/*
 * Holds one on/off permission per product action, each tagged with a Persian caption through
 * PersianName. Most flags start as true through their property initializers. A second set of
 * short-named properties (a through e, i through z, and a1) stores nothing itself: each forwards
 * its getter and setter to one captioned property, so both names read and write the same value. A
 * reflection walk over the public properties therefore meets most flags twice, once captioned and
 * once under its short name.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class ProductAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده آخرین فی یا بهای تمام شده کالا")]
        public bool SeeLastPrice { get; set; }

        /// <summary>
        /// DefaultValue(true) is System.ComponentModel metadata and assigns nothing; the = true
        /// initializer is what makes a new instance start with the permission granted, so changing
        /// only one of the two lets them disagree.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده لیست کالاها")]
        public bool Product_See { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("افزودن کالای جدید")]
        public bool Product_Insert { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("حذف کالاهای موجود")]
        public bool Product_Delete { get; set; } = true;
        /// <summary>
        /// Product_Upadte is referenced by name inside the accessors of d further down, so a rename
        /// has to change both places.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ویرایش کالاهای موجود")]
        public bool Product_Upadte { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ لیست قیمت")]
        public bool Product_PrintPriceList { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ لیست قیمت همراه با تصویر")]
        public bool Product_PrintPriceListPic { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ کاتالوگ")]
        public bool Product_PrintCatalog { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ بارکد")]
        public bool Product_PrintBarcode { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("مشاهده کالاهای زیر نقطه سفارش")]
        public bool Product_SeePointOrder { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ کالاهای زیر نقطه سفارش")]
        public bool Product_PrintPointOrder { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده گزارش کاردکس کالا")]
        public bool Product_Cardex { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده و چاپ سود و زیان یک کالا")]
        public bool Product_SodoZian { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده و چاپ گزارش کالا و طرف حساب")]
        public bool Product_ProductCustomer { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("بازسازی کدینگ کالاها")]
        public bool Product_BazsaziCode { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ثبت اتوماتیک و افزایش قیمت کالاها")]
        public bool Product_SabtPrice { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("مشاهده موجودی کالا")]
        public bool Product_SeeMojoodi { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("دسترسی به کالاهای خاص")]
        public bool Product_DastrasiBeKalahayeKhas { get; set; } = true;


        [DefaultValue(true)]
        [PersianName("اصلاح موجودی ابتدای دوره")]
        public bool Product_UpdateMojodiFirst { get; set; } = true;



        /// <summary>
        /// Each single-letter property has no backing field: its getter returns, and its setter
        /// assigns, the captioned property named in its body. For example, setting a to false makes
        /// Product_See read false, and when both names are assigned the later write wins.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => Product_See; set => Product_See = value; }
        [DefaultValue(true)]
        public bool b { get => Product_Insert; set => Product_Insert = value; }
        [DefaultValue(true)]
        public bool c { get => Product_Delete; set => Product_Delete = value; }
        [DefaultValue(true)]
        public bool d { get => Product_Upadte; set => Product_Upadte = value; }

        /// <summary>
        /// Product_RPT_Factors sits among the aliases but is an ordinary captioned flag with its
        /// own storage; its alias is s, declared further down.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("گزارشات ادواری فاکتوره")]
        public bool Product_RPT_Factors { get; set; } = true;
        /// <summary>
        /// The letters jump from e to i, since f, g and h are not declared. SeeLastPrice,
        /// Product_PrintPriceListPic, Product_PrintCatalog and Product_PrintBarcode have no short
        /// alias, so they are reachable only under their full names.
        /// </summary>
        [DefaultValue(true)]
        public bool e { get => Product_PrintPriceList; set => Product_PrintPriceList = value; }

        /// <summary>
        /// Captioned flag whose short alias is t, declared further down with the other report
        /// aliases.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("گزارشات ادواری تولید")]
        public bool Product_RPT_Tolid { get; set; } = true;
        [DefaultValue(true)]
        public bool i { get => Product_SeePointOrder; set => Product_SeePointOrder = value; }
        [DefaultValue(true)]
        public bool j { get => Product_PrintPointOrder; set => Product_PrintPointOrder = value; }


        /// <summary>
        /// Captioned flag whose short alias is u.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("سایر گزارشات مربوط به کالاها")]
        public bool Product_RPT_OtherReports { get; set; } = true;
        [DefaultValue(true)]
        public bool k { get => Product_Cardex; set => Product_Cardex = value; }
        [DefaultValue(true)]
        public bool l { get => Product_SodoZian; set => Product_SodoZian = value; }
        [DefaultValue(true)]
        public bool m { get => Product_ProductCustomer; set => Product_ProductCustomer = value; }


        /// <summary>
        /// Captioned flag whose short alias is v, declared after Product_Takhfif below.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("گزارشات تجمیعی کالاها")]
        public bool Product_RPT_SumReports { get; set; } = true;
        /// <summary>
        /// n through r forward to the flags declared between Product_BazsaziCode and
        /// Product_UpdateMojodiFirst, in that order, and s through u then reach back to the three
        /// report flags declared among the aliases.
        /// </summary>
        [DefaultValue(true)]
        public bool n { get => Product_BazsaziCode; set => Product_BazsaziCode = value; }
        [DefaultValue(true)]
        public bool o { get => Product_SabtPrice; set => Product_SabtPrice = value; }
        [DefaultValue(true)]
        public bool p { get => Product_SeeMojoodi; set => Product_SeeMojoodi = value; }
        [DefaultValue(true)]
        public bool q { get => Product_DastrasiBeKalahayeKhas; set => Product_DastrasiBeKalahayeKhas = value; }
        [DefaultValue(true)]
        public bool r { get => Product_UpdateMojodiFirst; set => Product_UpdateMojodiFirst = value; }
        [DefaultValue(true)]
        public bool s { get => Product_RPT_Factors; set => Product_RPT_Factors = value; }
        [DefaultValue(true)]
        public bool t { get => Product_RPT_Tolid; set => Product_RPT_Tolid = value; }
        [DefaultValue(true)]
        public bool u { get => Product_RPT_OtherReports; set => Product_RPT_OtherReports = value; }


        /// <summary>
        /// Captioned flag whose short alias is w, declared two lines below.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ثبت تخفیفات سطری کالاها")]
        public bool Product_Takhfif { get; set; } = true;
        [DefaultValue(true)]
        public bool v { get => Product_RPT_SumReports; set => Product_RPT_SumReports = value; }
        [DefaultValue(true)]
        public bool w { get => Product_Takhfif; set => Product_Takhfif = value; }


        /// <summary>
        /// From here each new captioned flag is followed directly by its alias: x, y, z, and then
        /// a1.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ارسال و دریافت داده ها از طریق فایل اکسل")]
        public bool Product_Exel { get; set; } = true;
        [DefaultValue(true)]
        public bool x { get => Product_Exel; set => Product_Exel = value; }

        [DefaultValue(true)]
        [PersianName("لیست کالاهای انتخابی")]
        public bool Product_SelectionList { get; set; } = true;
        [DefaultValue(true)]
        public bool y { get => Product_SelectionList; set => Product_SelectionList = value; }


        [DefaultValue(true)]
        [PersianName("سریال کالاهای ابتدای دوره")]
        public bool Product_SerialA2re { get; set; } = true;
        [DefaultValue(true)]
        public bool z { get => Product_SerialA2re; set => Product_SerialA2re = value; }

        [DefaultValue(true)]
        [PersianName("سریال کالاها")]
        public bool Product_SerialList { get; set; } = true;
        /// <summary>
        /// With a through z taken (apart from f, g and h), the naming continues as a1, which
        /// forwards to Product_SerialList.
        /// </summary>
        [DefaultValue(true)]
        public bool a1 { get => Product_SerialList; set => Product_SerialList = value; }
    }
}
