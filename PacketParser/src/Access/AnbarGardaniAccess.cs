/*
 * Keeps one area's permission flags as bools that all start true, each with a PersianName label.
 * The single-letter block forwards to the same flags, so both names share one value.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.Access
{
    public class AnbarGardaniAccess
    {
        #region Properties
        /// <summary>
        /// Each flag is independent. For example, Insert, Delete or Update can stay true while
        /// AnbarGardani_See is false, because nothing here checks one flag against another.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده لیست انبارگردانی ها")]
        public bool AnbarGardani_See { get;  set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن انبارگردانی جدید")]
        public bool AnbarGardani_Insert { get;  set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف انبارگردانی موجود")]
        public bool AnbarGardani_Delete { get;  set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش انبارگردانی موجود")]
        public bool AnbarGardani_Update { get;  set; } = true;

        [DefaultValue(true)]
        [PersianName("چاپ انبارگردان")]
        public bool AnbarGardani_Print { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده موجودی فعلی")]
        public bool AnbarGardani_SeeMojodi { get;  set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده فی کاردکس")]
        public bool AnbarGardani_SeeKardex { get;  set; } = true;

        /// <summary>
        /// EditPrice is the only flag in this class with no letter alias.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام")]
        public bool EditPrice { get;  set; } = true;
        #endregion

        #region Access
        /// <summary>
        /// The letters a through g forward to the first seven flags in declaration order. For
        /// example, setting f = false clears AnbarGardani_SeeMojodi.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => AnbarGardani_See; set => AnbarGardani_See = value; }
        [DefaultValue(true)]
        public bool b { get => AnbarGardani_Insert; set => AnbarGardani_Insert = value; }
        [DefaultValue(true)]
        public bool c { get => AnbarGardani_Delete; set => AnbarGardani_Delete = value; }
        [DefaultValue(true)]
        public bool d { get => AnbarGardani_Update; set => AnbarGardani_Update = value; }
        [DefaultValue(true)]
        public bool e { get => AnbarGardani_Print; set => AnbarGardani_Print = value; }
        [DefaultValue(true)]
        public bool f { get => AnbarGardani_SeeMojodi; set => AnbarGardani_SeeMojodi = value; }
        [DefaultValue(true)]
        public bool g { get => AnbarGardani_SeeKardex; set => AnbarGardani_SeeKardex = value; }

        #endregion
    }
}
