/*
 * A bag of boolean display flags, each tagged with a PersianName attribute carrying its label
 * text. Every flag starts as true, so a newly constructed instance enables everything until
 * individual flags are turned off. The class has no behaviour of its own; whatever reads these
 * flags decides what each one controls. Most names start with Show, but CompanyInfo, Description,
 * CollectItems and RowCount are flags of the same kind despite lacking that prefix.
 */
using EntityCache.Entities;
using PacketParser.Entities;

namespace EntityCache.Business
{
    public class PrintOptionBusiness
    {
        /// <summary>
        /// The true initializer runs on every construction, so a flag reads false only after
        /// something explicitly sets it.
        /// </summary>
        [PacketParser.PersianNameAttribute.PersianName("شماره سطر")]
        public bool ShowRadif { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("شماره فاکتور")]
        public bool ShowNo { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("تاریخ")]
        public bool ShowDate { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("زمان")]
        public bool ShowTime { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("کد مشتری")]
        public bool ShowCodeCus { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("نام مشتری")]
        public bool ShowCusName { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("تلفن")]
        public bool ShowTell1 { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("تلفن دو")]
        public bool ShowTell2 { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("فکس")]
        public bool ShowFax { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("موبایل یک")]
        public bool ShowMobile1 { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("موبایل دو")]
        public bool ShowMobile2 { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("ادرس دو")]
        public bool ShowAdd1 { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("ادرس دو")]
        public bool ShowAdd2 { get; set; } = true;

        /// <summary>
        /// The next three flags relate to account balances, going by their names, and can be
        /// switched independently of each other.
        /// </summary>
        [PacketParser.PersianNameAttribute.PersianName("مانده پس از")]
        public bool ShowAfterAccount { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("مانده فاکتور")]
        public bool ShowBeforeAccount { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("مانده قبلی + جمع این فاکتور")]
        public bool ShowBeforAddFactorSum { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("کرایه")]
        public bool ShowKeraye { get; set; } = true;


        /// <summary>
        /// The flags from here through ShowSumKala each govern one total shown separately, so
        /// hiding one leaves the others unaffected.
        /// </summary>
        [PacketParser.PersianNameAttribute.PersianName("جمع کل")]
        public bool ShowTotalSum { get; set; } = true;


        [PacketParser.PersianNameAttribute.PersianName("جمع چک")]
        public bool ShowSum_Check { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("جمع حواله")]
        public bool ShowSum_Havale { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("جمع تخفیفات سطری")]
        public bool ShowDiscountSum { get; set; } = true;


        [PacketParser.PersianNameAttribute.PersianName("جمع خدمات")]
        public bool ShowSumKhadamat { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("جمع سطر")]
        public bool ShowRowSum { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("جمع دریافت")]
        public bool ShowReception_Sum { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("جمع کالا")]
        public bool ShowSumKala { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("درصد تخفیفات سطری")]
        public bool ShowRowDiscountPercent { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("شرح سطر")]
        public bool ShowRowDesc { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("تخفیف")]
        public bool ShowDiscount { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("مبلغ تخفیف سطر")]
        public bool ShowRowDiscount { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("کد کالا")]
        public bool ShowPRDCode { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("نام کالا")]
        public bool ShowPRDName { get; set; } = true;

        /// <summary>
        /// ShowQT, ShowQT2, ShowV2QT, ShowUnitPrice and the two unit-name flags are independent of
        /// each other, so any subset of the quantity and unit columns can be shown.
        /// </summary>
        [PacketParser.PersianNameAttribute.PersianName("مقدار")]
        public bool ShowQT { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("مقدار واحد 2")]
        public bool ShowQT2 { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("ضریب واحد")]
        public bool ShowV2QT { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("فی واحد")]
        public bool ShowUnitPrice { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("نام واحد")]
        public bool ShowVahedName { get; set; } = true;

        [PacketParser.PersianNameAttribute.PersianName("نام واحد دو")]
        public bool ShowVahedName2 { get; set; } = true;

        /// <summary>
        /// Not prefixed with Show, but it is a display flag defaulting to true like the rest.
        /// </summary>
        [PacketParser.PersianNameAttribute.PersianName("مشخصات شزکت")]
        public bool CompanyInfo { get; set; } = true;

        /// <summary>
        /// A boolean flag, not description text. It shares the name Description with the string
        /// property on PrdVahedBusiness but is unrelated to it.
        /// </summary>
        [PacketParser.PersianNameAttribute.PersianName("توضیحات")]
        public bool Description { get; set; } = true;


        [PacketParser.PersianNameAttribute.PersianName("جمع واحد دوم")]
        public bool CollectItems { get; set; } = true;

        /// <summary>
        /// A flag like the others, not a count; it holds no number.
        /// </summary>
        [PacketParser.PersianNameAttribute.PersianName("تعداد اقلام")]
        public bool RowCount { get; set; } = true;

    }
}
