/*
 * Holds one boolean flag per sales-return right, each starting as true, with a PersianName
 * attribute giving its Persian label. Every flag except EditVisitorPercent also has a short alias
 * property whose getter and setter go straight to the full-named property. Either name therefore
 * reads the same stored value, and setting one changes the other. The flags have no logic or
 * ordering between them, so any check on what a user may do must read each flag it needs.
 */
using Newtonsoft.Json;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.Access
{
    /// <summary>
    /// Sales-return rights mirror the purchase-return set. They add a right for the marketer
    /// commission percent.
    /// </summary>
    public class BackSellAccess
    {
        #region Properties
        /// <summary>
        /// Issuing a sales-return invoice has a single flag with no _Self variant, unlike delete,
        /// update, print and report.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("صدور فاکتور برگشت از فروش")]
        public bool BackSell_Insert { get; set; } = true;

        /// <summary>
        /// This flag covers deleting invoices of all users. Deleting one's own is the separate
        /// BackSell_Delete_Self flag, and neither flag implies the other.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("حذف فاکتور برگشت از فروش(کلیه کاربران)")]
        public bool BackSell_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور برگشت از فروش(کلیه کاربران)")]
        public bool BackSell_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور برگشت از فروش(فقط خودش)")]
        public bool BackSell_Update_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور برگشت از فروش(فقط خودش)")]
        public bool BackSell_Delete_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور برگشت از فروش(کلیه کاربران)")]
        public bool BackSell_Print { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور برگشت از فروش(فقط خودش)")]
        public bool BackSell_Print_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای برگشت از فروش(کلیه کاربران)")]
        public bool BackSell_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای برگشت از فروش(فقط خودش)")]
        public bool BackSell_ReportSelf { get; set; } = true;

        /// <summary>
        /// Reports on earlier days' sales-return invoices depend on this flag alone, apart from the
        /// all-users and own-invoice report flags.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("گزارش گیری از فاکتورهای برگشت از فروش روز های قبل")]
        public bool BackSell_ReportPreviuseDay { get; set; } = true;

        /// <summary>
        /// This flag and the next four govern editing amounts on a sales-return invoice: item
        /// price, invoice discount, item discount, tax percent and duties percent.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام فاکتور")]
        public bool BackSell_EditPrice { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف فاکتور")]
        public bool BackSell_EditDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف اقلام فاکتور")]
        public bool BackSell_EditAghlamDiscount { get; set; } = true;

        /// <summary>
        /// The compact alias for this flag is ET, so the letter n is not used anywhere in this
        /// class.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر درصد مالیات فاکتور")]
        public bool BackSell_EditTax { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد عوارض فاکتور")]
        public bool BackSell_EditAvarez { get; set; } = true;

        /// <summary>
        /// This right has no short alias. Its starting value comes from its initializer, and it
        /// travels only under its full name.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر درصد پورسانت بازاریاب")]
        public bool EditVisitorPercent { get; set; } = true;
        #endregion
        #region Access
        /// <summary>
        /// Each alias shares storage with its full-named property. Readers of the compact form must
        /// use these exact names, and they are not the same as the purchase-return letters.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => BackSell_Insert; set => BackSell_Insert = value; }
        /// <summary>
        /// Setting b writes BackSell_Delete directly, so when both names are assigned, the later
        /// assignment wins.
        /// </summary>
        [DefaultValue(true)]
        public bool b { get => BackSell_Delete; set => BackSell_Delete = value; }
        [DefaultValue(true)]
        public bool c { get => BackSell_Update; set => BackSell_Update = value; }
        [DefaultValue(true)]
        public bool d { get => BackSell_Update_Self; set => BackSell_Update_Self = value; }
        [DefaultValue(true)]
        public bool e { get => BackSell_Delete_Self; set => BackSell_Delete_Self = value; }
        [DefaultValue(true)]
        public bool f { get => BackSell_Print; set => BackSell_Print = value; }
        [DefaultValue(true)]
        public bool g { get => BackSell_Print_Self; set => BackSell_Print_Self = value; }
        [DefaultValue(true)]
        public bool h { get => BackSell_Report; set => BackSell_Report = value; }
        [DefaultValue(true)]
        public bool i { get => BackSell_ReportSelf; set => BackSell_ReportSelf = value; }
        /// <summary>
        /// Letter j maps to the previous-days report flag, not to a plain report flag.
        /// </summary>
        [DefaultValue(true)]
        public bool j { get => BackSell_ReportPreviuseDay; set => BackSell_ReportPreviuseDay = value; }
        [DefaultValue(true)]
        public bool k { get => BackSell_EditPrice; set => BackSell_EditPrice = value; }
        [DefaultValue(true)]
        public bool l { get => BackSell_EditDiscount; set => BackSell_EditDiscount = value; }
        /// <summary>
        /// Letter m is the per-item discount flag, while l is the invoice-wide discount flag.
        /// </summary>
        [DefaultValue(true)]
        public bool m { get => BackSell_EditAghlamDiscount; set => BackSell_EditAghlamDiscount = value; }
        /// <summary>
        /// Tax editing uses the alias ET rather than n. Code that maps letters across the return
        /// classes must treat this name separately.
        /// </summary>
        [DefaultValue(true)]
        public bool ET { get => BackSell_EditTax; set => BackSell_EditTax = value; }
        /// <summary>
        /// Letter o follows ET rather than n, so the letter sequence skips n. The letter o still
        /// maps to the duties percent flag.
        /// </summary>
        [DefaultValue(true)]
        public bool o { get => BackSell_EditAvarez; set => BackSell_EditAvarez = value; }
        #endregion
    }
}
