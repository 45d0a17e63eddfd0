/*
 * Keeps six permission flags for one area, each a bool that starts true and carries a PersianName
 * label. The letters a through f forward to them in declaration order, sharing the same values.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PacketParser.Access
{
    public class BardashtAccess
    {
        #region Properties
        /// <summary>
        /// Every flag is set on its own. Bardasht_Report can stay true while Bardasht_See is false.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("مشاهده لیست برداشت ها")]
        public bool Bardasht_See { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("افزودن برداشت جدید")]
        public bool Bardasht_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("حذف برداشت های موجود")]
        public bool Bardasht_Delete { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش برداشت های موجود")]
        public bool Bardasht_Update { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده مانده حساب برداشت")]
        public bool Bardasht_SeeAccount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده گزارش گردش برداشت")]
        public bool Bardasht_Report { get; set; } = true;
        #endregion
        #region Access
        /// <summary>
        /// Writing a letter writes the named flag. For example, d = false clears Bardasht_Update,
        /// and e reads Bardasht_SeeAccount.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get => Bardasht_See; set => Bardasht_See = value; }
        [DefaultValue(true)]
        public bool b { get => Bardasht_Insert; set => Bardasht_Insert = value; }
        [DefaultValue(true)]
        public bool c { get => Bardasht_Delete; set => Bardasht_Delete = value; }
        [DefaultValue(true)]
        public bool d { get => Bardasht_Update; set => Bardasht_Update = value; }
        [DefaultValue(true)]
        public bool e { get => Bardasht_SeeAccount; set => Bardasht_SeeAccount = value; }
        [DefaultValue(true)]
        public bool f { get => Bardasht_Report; set => Bardasht_Report = value; }
        #endregion
    }
}
