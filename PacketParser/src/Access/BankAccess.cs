/*
 * Holds one area's permission flags as bools that start true, each with a PersianName label and a
 * matching DefaultValue(true). The block of letters a through l forwards, in declaration order, to
 * all twelve flags, so a flag read or written under its letter is the same stored value as under
 * its full name.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.Access
{
    public class BankAccess
    {
        #region Properties
        /// <summary>
        /// The viewing, editing and operation flags are independent. Bank_Insert can be true while
        /// Bank_See is false, since nothing here relates them.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده لیست بانک ها")]
        public bool Bank_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن بانک جدید")]
        public bool Bank_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف بانک های موجود")]
        public bool Bank_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش بانک های موجود")]
        public bool Bank_Update { get; set; } = true;

        /// <summary>
        /// Seeing and printing the gardesh report are split into two flags, so print can be granted
        /// while viewing is not.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده گزارش گردش عملکرد بانک")]
        public bool Bank_SeeGardesh { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ گزارش گردش عملکرد بانک")]
        public bool Bank_PrintGardesh { get; set; } = true;

        /// <summary>
        /// The four single-bank operations that follow each have their own flag and can be denied
        /// one at a time.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("عملیات برداشت وجه نقد از بانک")]
        public bool Bank_BardashtVajh { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("عملیات واریز وجه نقد به بانک")]
        public bool Bank_VarizVajh { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("عملیات واریز سود به بانک")]
        public bool Bank_VarizSod { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("عملیات کسر کارمزد از بانک")]
        public bool Bank_KasreKarmozd { get; set; } = true;

        /// <summary>
        /// The transfer between banks is a separate flag from the single-bank operations above.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("عملیات انتقال وجه بین بانک ها")]
        public bool Bank_Enteghal { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده موجودی بانک ها")]
        public bool Bank_SeeMojodi { get;  set; } = true;
        #endregion
        #region Access
        /// <summary>
        /// Each letter has no storage. For example, writing e = false clears Bank_SeeGardesh, and
        /// reading Bank_SeeGardesh then gives false.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => Bank_See; set => Bank_See = value; }
        [DefaultValue(true)]
        public bool b { get => Bank_Insert; set => Bank_Insert = value; }
        [DefaultValue(true)]
        public bool c { get => Bank_Delete; set => Bank_Delete = value; }
        [DefaultValue(true)]
        public bool d { get => Bank_Update; set => Bank_Update = value; }
        [DefaultValue(true)]
        public bool e { get => Bank_SeeGardesh; set => Bank_SeeGardesh = value; }
        [DefaultValue(true)]
        public bool f { get => Bank_PrintGardesh; set => Bank_PrintGardesh = value; }
        [DefaultValue(true)]
        public bool g { get => Bank_BardashtVajh; set => Bank_BardashtVajh = value; }
        [DefaultValue(true)]
        public bool h { get => Bank_VarizVajh; set => Bank_VarizVajh = value; }
        [DefaultValue(true)]
        public bool i { get => Bank_VarizSod; set => Bank_VarizSod = value; }
        [DefaultValue(true)]
        public bool j { get => Bank_KasreKarmozd; set => Bank_KasreKarmozd = value; }
        [DefaultValue(true)]
        public bool k { get => Bank_Enteghal; set => Bank_Enteghal = value; }
        /// <summary>
        /// The letter l is the last alias and maps Bank_SeeMojodi, the final declared flag.
        /// </summary>
        [DefaultValue(true)]
        public bool l { get => Bank_SeeMojodi; set => Bank_SeeMojodi = value; }
        #endregion
    }
}
