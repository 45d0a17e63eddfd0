/*
 * Stores one area's permission flags as bool properties, all initialised to true and each labelled
 * with PersianName. Every flag also has a single-letter alias, a through o, that forwards to it in
 * declaration order. Reading or writing either name therefore touches the same value, and a fresh
 * instance reports every permission as granted.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.Access
{
    public class BackBuyAccess
    {
        #region Properties
        /// <summary>
        /// The DefaultValue(true) attribute matches the initializer but does not assign anything
        /// itself. The initializer alone sets the starting state.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("صدور فاکتور برگشت از خرید")]
        public bool BackBuy_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور برگشت از خرید(کلیه کاربران)")]
        public bool BackBuy_Delete { get; set; } = true;

        /// <summary>
        /// Update and Delete have all-users labels, while the _Self flags below limit the same
        /// action to the user's own records. The pairs are stored separately and are not kept
        /// consistent by this class.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور برگشت از خرید(کلیه کاربران)")]
        public bool BackBuy_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور برگشت از خرید(فقط خودش)")]
        public bool BackBuy_Update_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور برگشت از خرید(فقط خودش)")]
        public bool BackBuy_Delete_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور برگشت از خرید(کلیه کاربران)")]
        public bool BackBuy_Print { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور برگشت از خرید(فقط خودش)")]
        public bool BackBuy_Print_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای برگشت از خرید(کلیه کاربران)")]
        public bool BackBuy_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای برگشت از خرید(فقط خودش)")]
        public bool BackBuy_ReportSelf { get; set; } = true;

        /// <summary>
        /// This flag is separate from the two report flags above, and nothing here makes it depend
        /// on them.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("گزارش گیری از فاکتورهای برگشت از خرید روز های قبل")]
        public bool BackBuy_ReportPreviuseDay { get; set; } = true;

        /// <summary>
        /// The five Edit flags each govern one editable part of the document, such as item price,
        /// whole discount, item discount, tax percent or avarez percent. Each can be cleared on its
        /// own.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام فاکتور")]
        public bool BackBuy_EditPrice { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف فاکتور")]
        public bool BackBuy_EditDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف اقلام فاکتور")]
        public bool BackBuy_EditAghlamDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد مالیات فاکتور")]
        public bool BackBuy_EditTax { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد عوارض فاکتور")]
        public bool BackBuy_EditAvarez { get; set; } = true;
        #endregion
        #region Access
        /// <summary>
        /// All fifteen flags have a letter, a through o, in the same order as declared. For
        /// example, k forwards to BackBuy_EditPrice and n to BackBuy_EditTax.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => BackBuy_Insert; set => BackBuy_Insert = value; }
        [DefaultValue(true)]
        public bool b { get => BackBuy_Delete; set => BackBuy_Delete = value; }
        [DefaultValue(true)]
        public bool c { get => BackBuy_Update; set => BackBuy_Update = value; }
        [DefaultValue(true)]
        public bool d { get => BackBuy_Update_Self; set => BackBuy_Update_Self = value; }
        [DefaultValue(true)]
        public bool e { get => BackBuy_Delete_Self; set => BackBuy_Delete_Self = value; }
        [DefaultValue(true)]
        public bool f { get => BackBuy_Print; set => BackBuy_Print = value; }
        [DefaultValue(true)]
        public bool g { get => BackBuy_Print_Self; set => BackBuy_Print_Self = value; }
        /// <summary>
        /// The letters h and i map the two report flags, and j maps ReportPreviuseDay, which keeps
        /// the order of the property block.
        /// </summary>
        [DefaultValue(true)]
        public bool h { get => BackBuy_Report; set => BackBuy_Report = value; }
        [DefaultValue(true)]
        public bool i { get => BackBuy_ReportSelf; set => BackBuy_ReportSelf = value; }
        [DefaultValue(true)]
        public bool j { get => BackBuy_ReportPreviuseDay; set => BackBuy_ReportPreviuseDay = value; }
        [DefaultValue(true)]
        public bool k { get => BackBuy_EditPrice; set => BackBuy_EditPrice = value; }
        [DefaultValue(true)]
        public bool l { get => BackBuy_EditDiscount; set => BackBuy_EditDiscount = value; }
        [DefaultValue(true)]
        public bool m { get => BackBuy_EditAghlamDiscount; set => BackBuy_EditAghlamDiscount = value; }
        [DefaultValue(true)]
        public bool n { get => BackBuy_EditTax; set => BackBuy_EditTax = value; }
        /// <summary>
        /// The letter o is the last alias. A flag added after BackBuy_EditAvarez can be reached by
        /// letter only if a new letter property is also added.
        /// </summary>
        [DefaultValue(true)]
        public bool o { get => BackBuy_EditAvarez; set => BackBuy_EditAvarez = value; }
        #endregion
    }
}
