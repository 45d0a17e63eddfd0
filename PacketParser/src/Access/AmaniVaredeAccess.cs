/*
 * Holds on/off permission flags for one area as bool properties that each start as true, so a new
 * instance grants everything until a flag is cleared. Each flag carries a PersianName display
 * label and a DefaultValue(true) attribute. A second block of single-letter properties has no
 * storage of its own and reads and writes the same flags, so a flag has two names but one stored
 * value.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.Access
{
    public class AmaniVaredeAccess 
    {
        #region Properties
        /// <summary>
        /// The "= true" initializer is what gives a new instance its value. DefaultValue(true) only
        /// records that value as metadata, so change both together or they will disagree.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("صدور فاکتور امانی دیگران نزد ما")]
        public bool AmaniVarede_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور امانی دیگران نزد ما (کلیه کاربران)")]
        public bool AmaniVarede_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور امانی دیگران نزد ما (کلیه کاربران)")]
        public bool AmaniVarede_Update { get; set; } = true;

        /// <summary>
        /// The _Self flags pair with the all-users flags above, and their labels limit them to the
        /// user's own records. No code here ties a pair together, so Update can be false while
        /// Update_Self stays true.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور امانی دیگران نزد ما (فقط خودش)")]
        public bool AmaniVarede_Update_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف فاکتور امانی دیگران نزد ما (فقط خودش)")]
        public bool AmaniVarede_Delete_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور امانی دیگران نزد ما (کلیه کاربران)")]
        public bool AmaniVarede_Print { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ فاکتور امانی دیگران نزد ما (فقط خودش)")]
        public bool AmaniVarede_Print_Self { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای امانی دیگران نزد ما (کلیه کاربران)")]
        public bool AmaniVarede_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای امانی دیگران نزد ما (فقط خودش)")]
        public bool AmaniVarede_ReportSelf { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده فی کاردکس")]
        public bool AmaniVarede_SeePrice { get; set; } = true;

        /// <summary>
        /// EditPrice has no single-letter alias below, so only this name reaches it.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام")]
        public bool EditPrice { get; set; } = true;
        #endregion
        #region Access

        /// <summary>
        /// Each letter property forwards to a named property. For example, setting b = false leaves
        /// AmaniVarede_Delete false when read under either name.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => AmaniVarede_Insert; set => AmaniVarede_Insert = value; }
        [DefaultValue(true)]
        public bool b { get => AmaniVarede_Delete; set => AmaniVarede_Delete = value; }
        [DefaultValue(true)]
        public bool c { get => AmaniVarede_Update; set => AmaniVarede_Update = value; }
        [DefaultValue(true)]
        public bool d { get => AmaniVarede_Update_Self; set => AmaniVarede_Update_Self = value; }
        /// <summary>
        /// Here n, not e, forwards to AmaniVarede_Delete_Self, and the letters from e on go on with
        /// Print. Reordering or renaming letters changes which flag a given letter reads.
        /// </summary>
        [DefaultValue(true)]
        public bool n { get => AmaniVarede_Delete_Self; set => AmaniVarede_Delete_Self = value; }
        [DefaultValue(true)]
        public bool e { get => AmaniVarede_Print; set => AmaniVarede_Print = value; }
        [DefaultValue(true)]
        public bool f { get => AmaniVarede_Print_Self; set => AmaniVarede_Print_Self = value; }
        [DefaultValue(true)]
        public bool g { get => AmaniVarede_Report; set => AmaniVarede_Report = value; }
        [DefaultValue(true)]
        public bool h { get => AmaniVarede_ReportSelf; set => AmaniVarede_ReportSelf = value; }
        /// <summary>
        /// The letter i is the last alias and maps AmaniVarede_SeePrice, so only EditPrice is left
        /// without one.
        /// </summary>
        [DefaultValue(true)]
        public bool i { get => AmaniVarede_SeePrice; set => AmaniVarede_SeePrice = value; }

        #endregion
    }
}
