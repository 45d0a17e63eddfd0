/*
 * Holds thirteen boolean flags that all start as true, each tagged with a Persian label. A
 * one-letter property, a through m, shadows each descriptive auto-property by forwarding both get
 * and set to it, so the class holds thirteen values reachable under twenty-six names.
 * DefaultValue(true) on every member agrees with the initializers, so a fresh instance is entirely
 * at its declared defaults.
 */
using PacketParser.Access;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PacketParser.Access
{
    public class ForoshgahInternetiAccess
    {
        /// <summary>
        /// Each flag here is an independent auto-property defaulting to true. The class does not
        /// enforce any dependency between flags.
        /// </summary>
        [PersianName("صفحه درباره ما"), DefaultValue(true)]
        public bool ForoshgahInterneti_DarbareMa { get; set; } = true;
        [PersianName("صفحه تماس با ما"), DefaultValue(true)]
        public bool ForoshgahInterneti_TamasBaMA { get; set; } = true;
        [PersianName("مدیریت گروه های کالایی ویژه"), DefaultValue(true)]
        public bool ForoshgahInterneti_KalahayeVizhe { get; set; } = true;
        [PersianName("مدیریت اخبار"), DefaultValue(true)]
        public bool ForoshgahInterneti_Akhbar { get; set; } = true;
        [PersianName("مدیریت مقالات"), DefaultValue(true)]
        public bool ForoshgahInterneti_Maghalat { get; set; } = true;
        [PersianName("اطلاعیه عمومی"), DefaultValue(true)]
        public bool ForoshgahInterneti_Etelayie { get; set; } = true;
        [PersianName("مدیریت تصاویر،لوگو،بنر و الیست اسلایدرها"), DefaultValue(true)]
        public bool ForoshgahInterneti_Tasavir { get; set; } = true;
        [PersianName("مدیریت پیوندها"), DefaultValue(true)]
        public bool ForoshgahInterneti_PeyvandHa { get; set; } = true;
        /// <summary>
        /// ForoshgahInterneti_TamasBaMA2 is a separate flag from ForoshgahInterneti_TamasBaMA, with
        /// its own storage and label. Setting one leaves the other unchanged.
        /// </summary>
        [PersianName("مدیریت تماس با ما"), DefaultValue(true)]
        public bool ForoshgahInterneti_TamasBaMA2 { get; set; } = true;
        [PersianName("مدیریت درخواست های نمایندگی"), DefaultValue(true)]
        public bool ForoshgahInterneti_Namayandegi { get; set; } = true;
        [PersianName("مدیریت درخواست های استخدامی"), DefaultValue(true)]
        public bool ForoshgahInterneti_Estekhdami { get; set; } = true;
        [PersianName("مدیریت شکایات"), DefaultValue(true)]
        public bool ForoshgahInterneti_Shekayat { get; set; } = true;
        [PersianName("ارسال مجدد تمامی داده ها به هاست"), DefaultValue(true)]
        public bool ForoshgahInterneti_ErsalMojadad { get; set; } = true;

        /// <summary>
        /// a through m forward in declaration order: a to ForoshgahInterneti_DarbareMa, b to
        /// ForoshgahInterneti_TamasBaMA, m to ForoshgahInterneti_ErsalMojadad. Writing a letter
        /// updates its flag immediately because no copy is kept.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get { return ForoshgahInterneti_DarbareMa; } set { ForoshgahInterneti_DarbareMa = value; } }
        [DefaultValue(true)]
        public bool b { get { return ForoshgahInterneti_TamasBaMA; } set { ForoshgahInterneti_TamasBaMA = value; } }
        [DefaultValue(true)]
        public bool c { get { return ForoshgahInterneti_KalahayeVizhe; } set { ForoshgahInterneti_KalahayeVizhe = value; } }
        [DefaultValue(true)]
        public bool d { get { return ForoshgahInterneti_Akhbar; } set { ForoshgahInterneti_Akhbar = value; } }
        [DefaultValue(true)]
        public bool e { get { return ForoshgahInterneti_Maghalat; } set { ForoshgahInterneti_Maghalat = value; } }
        [DefaultValue(true)]
        public bool f { get { return ForoshgahInterneti_Etelayie; } set { ForoshgahInterneti_Etelayie = value; } }
        [DefaultValue(true)]
        public bool g { get { return ForoshgahInterneti_Tasavir; } set { ForoshgahInterneti_Tasavir = value; } }
        [DefaultValue(true)]
        public bool h { get { return ForoshgahInterneti_PeyvandHa; } set { ForoshgahInterneti_PeyvandHa = value; } }
        /// <summary>
        /// i pairs with ForoshgahInterneti_TamasBaMA2, not with ForoshgahInterneti_TamasBaMA, which
        /// is reached through b.
        /// </summary>
        [DefaultValue(true)]
        public bool i { get { return ForoshgahInterneti_TamasBaMA2; } set { ForoshgahInterneti_TamasBaMA2 = value; } }
        [DefaultValue(true)]
        public bool j { get { return ForoshgahInterneti_Namayandegi; } set { ForoshgahInterneti_Namayandegi = value; } }
        [DefaultValue(true)]
        public bool k { get { return ForoshgahInterneti_Estekhdami; } set { ForoshgahInterneti_Estekhdami = value; } }
        [DefaultValue(true)]
        public bool l { get { return ForoshgahInterneti_Shekayat; } set { ForoshgahInterneti_Shekayat = value; } }
        [DefaultValue(true)]
        public bool m { get { return ForoshgahInterneti_ErsalMojadad; } set { ForoshgahInterneti_ErsalMojadad = value; } }


    }
}
