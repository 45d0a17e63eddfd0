/*
 * Holds fourteen boolean flags that all start as true, each tagged with a Persian label. Every
 * flag can be reached under two names. One is a descriptive auto-property that owns the storage.
 * The other is a one-letter property that reads and writes that same storage, so the two names can
 * never disagree. Both names carry DefaultValue(true), which matches the initializer, so any code
 * that compares values against DefaultValue sees a new instance as fully at its defaults.
 */
using PacketParser.Access;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PacketParser.Access
{
    public class BuyAccess
    {
        /// <summary>
        /// The initializer and DefaultValue(true) have to stay equal. A serializer that honours
        /// DefaultValue, such as XmlSerializer, leaves out members equal to it. If the initializer
        /// became false while the attribute stayed true, a true value would be left out when
        /// writing and then read back as false.
        /// </summary>
        [PersianName("صدور فاکتور خرید"), DefaultValue(true)]
        public bool Buy_Insert { get; set; } = true;
        [PersianName("حذف فاکتور خرید(کلیه کاربران) "), DefaultValue(true)]
        public bool Buy_Delete { get; set; } = true;
        [PersianName("ویرایش فاکتور خرید(کلیه کاربران) "), DefaultValue(true)]
        public bool Buy_Update { get; set; } = true;
        [PersianName("ویرایش فاکتور خرید(فقط خودش) "), DefaultValue(true)]
        public bool Buy_Update_Self { get; set; } = true;
        [PersianName("حذف فاکتور خرید(فقط خودش) "), DefaultValue(true)]
        public bool Buy_Delete_Self { get; set; } = true;
        [PersianName("چاپ فاکتور خرید(کلیه کاربران) "), DefaultValue(true)]
        public bool Buy_Print { get; set; } = true;
        [PersianName("چاپ فاکتور خرید(فقط خودش) "), DefaultValue(true)]
        public bool Buy_Print_Self { get; set; } = true;
        [PersianName("گزارش گیری فاکتور های خرید(کلیه کاربران) "), DefaultValue(true)]
        public bool Buy_Report { get; set; } = true;
        [PersianName("گزارش گیری فاکتور های خرید(فقط خودش) "), DefaultValue(true)]
        public bool Buy_ReportSelf { get; set; } = true;
        [PersianName("تغییر قیمت اقلام فاکتور"), DefaultValue(true)]
        public bool Buy_EditPrice { get; set; } = true;
        [PersianName("تغییر تخفیف فاکتور"), DefaultValue(true)]
        public bool Buy_EditDiscount { get; set; } = true;
        [PersianName("تغییر تخفیف اقلام فاکتور"), DefaultValue(true)]
        public bool Buy_EditAghlamDiscount { get; set; } = true;
        [PersianName("تغییر درصد مالیات فاکتور"), DefaultValue(true)]
        public bool Buy_EditTax { get; set; } = true;
        [PersianName("تغییر درصد عوارض فاکتور"), DefaultValue(true)]
        public bool Buy_EditAvarez { get; set; } = true;

        /// <summary>
        /// The letters a through n forward, in declaration order, to the fourteen descriptive flags
        /// above: a to Buy_Insert, d to Buy_Update_Self, n to Buy_EditAvarez. They hold no storage
        /// of their own, so setting b to false also makes Buy_Delete read false.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get { return Buy_Insert; } set { Buy_Insert = value; } }
        [DefaultValue(true)]
        public bool b { get { return Buy_Delete; } set { Buy_Delete = value; } }
        [DefaultValue(true)]
        public bool c { get { return Buy_Update; } set { Buy_Update = value; } }
        [DefaultValue(true)]
        public bool d { get { return Buy_Update_Self; } set { Buy_Update_Self = value; } }
        [DefaultValue(true)]
        public bool e { get { return Buy_Delete_Self; } set { Buy_Delete_Self = value; } }
        [DefaultValue(true)]
        public bool f { get { return Buy_Print; } set { Buy_Print = value; } }
        [DefaultValue(true)]
        public bool g { get { return Buy_Print_Self; } set { Buy_Print_Self = value; } }
        [DefaultValue(true)]
        public bool h { get { return Buy_Report; } set { Buy_Report = value; } }
        [DefaultValue(true)]
        public bool i { get { return Buy_ReportSelf; } set { Buy_ReportSelf = value; } }
        [DefaultValue(true)]
        public bool j { get { return Buy_EditPrice; } set { Buy_EditPrice = value; } }
        [DefaultValue(true)]
        public bool k { get { return Buy_EditDiscount; } set { Buy_EditDiscount = value; } }
        [DefaultValue(true)]
        public bool l { get { return Buy_EditAghlamDiscount; } set { Buy_EditAghlamDiscount = value; } }
        [DefaultValue(true)]
        public bool m { get { return Buy_EditTax; } set { Buy_EditTax = value; } }
        /// <summary>
        /// n completes the one-to-one pairing, so each descriptive flag here has exactly one letter
        /// alias and no alias is shared.
        /// </summary>
        [DefaultValue(true)]
        public bool n { get { return Buy_EditAvarez; } set { Buy_EditAvarez = value; } }


    }

}
