/*
 * Stores one cash-box user's permissions as eight boolean switches, each with a Persian caption
 * attribute and a one-letter alias property. An alias keeps no storage of its own; it reads and
 * writes its long-named switch, so either name can be set in any order and both always report the
 * same value.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    /// <summary>
    /// Holds permission switches for cash boxes, all true on a new instance.
    /// </summary>
    public class SandoghAccess
    {
        /// <summary>
        /// DefaultValue(true) agrees with the "= true" initializer here, so a new instance really
        /// holds the value the attribute advertises.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده لیست صندوق ها")]
        public bool Sandogh_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن صندوق جدید")]
        public bool Sandogh_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف صندوق های موجود")]
        public bool Sandogh_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش صندوق های موجود")]
        public bool Sandogh_Update { get; set; } = true;



        /// <summary>
        /// Viewing and printing the turnover report are separate switches; turning off viewing
        /// leaves printing as it was.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده گزارش گردش عملکرد صندوق")]
        public bool Sandogh_SeeGardesh { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ گزارش گردش عملکرد صندوق")]
        public bool Sandogh_PrintGardesh { get; set; } = true;

        /// <summary>
        /// Transfer between cash boxes has one switch and no per-box setting.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("عملیات انتقال وجه بین صندوق ها")]
        public bool Sandogh_Enteghal { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده موجودی صندوق ها")]
        public bool Sandogh_SeeMojodi { get; set; } = true;




        /// <summary>
        /// Aliases a through h follow declaration order, one letter per switch, and share its
        /// value.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => Sandogh_See; set => Sandogh_See = value; }
        /// <summary>
        /// Only the long-named switches carry a PersianName caption; the aliases have none.
        /// </summary>
        [DefaultValue(true)]
        public bool b { get => Sandogh_Insert; set => Sandogh_Insert = value; }
        [DefaultValue(true)]
        public bool c { get => Sandogh_Delete; set => Sandogh_Delete = value; }
        [DefaultValue(true)]
        public bool d { get => Sandogh_Update; set => Sandogh_Update = value; }
        [DefaultValue(true)]
        public bool e { get => Sandogh_SeeGardesh; set => Sandogh_SeeGardesh = value; }
        [DefaultValue(true)]
        public bool f { get => Sandogh_PrintGardesh; set => Sandogh_PrintGardesh = value; }
        [DefaultValue(true)]
        public bool g { get => Sandogh_Enteghal; set => Sandogh_Enteghal = value; }
        /// <summary>
        /// For example, setting h to false also makes Sandogh_SeeMojodi read false, because h
        /// forwards to it.
        /// </summary>
        [DefaultValue(true)]
        public bool h { get => Sandogh_SeeMojodi; set => Sandogh_SeeMojodi = value; }
    }
}
