/*
 * Holds seven boolean flags that all start as true, each tagged with a Persian label. Each
 * descriptive auto-property has a letter alias, a through g, that forwards both reads and writes
 * to it. The two names therefore always return the same value, and DefaultValue(true) on both
 * mirrors the initializer.
 */
using PacketParser.Access;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PacketParser.Access
{
    public class EmkanatAccess
    {
        /// <summary>
        /// Every flag is true on construction. Nothing in this class changes a flag unless it is
        /// assigned through one of its two names.
        /// </summary>
        [PersianName("تنظیمات"), DefaultValue(true)]
        public bool Emkanat_Tanzimat { get; set; } = true;
        [PersianName("پشتیبان گیری از اطلاعات"), DefaultValue(true)]
        public bool Emkanat_Backup { get; set; } = true;
        [PersianName("بازگردانی اطلاعات"), DefaultValue(true)]
        public bool Emkanat_Restore { get; set; } = true;
        [PersianName("بازسازی اطلاعات"), DefaultValue(true)]
        public bool Emkanat_Bazsazi { get; set; } = true;
        [PersianName("تنظیم تاریخ و ساعت سیستم"), DefaultValue(true)]
        public bool Emkanat_DateTime { get; set; } = true;
        [PersianName("مرتب سازي اسناد بر اساس شماره"), DefaultValue(true)]
        public bool Emkanat_SanadSort { get; set; } = true;
        [PersianName("اجرای کوئری SQL"), DefaultValue(true)]
        public bool Emkanat_Query { get; set; } = true;

        /// <summary>
        /// The letters pair by position: a with Emkanat_Tanzimat, d with Emkanat_Bazsazi, g with
        /// Emkanat_Query. Each one only forwards and keeps no separate state.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get { return Emkanat_Tanzimat; } set { Emkanat_Tanzimat = value; } }
        [DefaultValue(true)]
        public bool b { get { return Emkanat_Backup; } set { Emkanat_Backup = value; } }
        [DefaultValue(true)]
        public bool c { get { return Emkanat_Restore; } set { Emkanat_Restore = value; } }
        [DefaultValue(true)]
        public bool d { get { return Emkanat_Bazsazi; } set { Emkanat_Bazsazi = value; } }
        [DefaultValue(true)]
        public bool e { get { return Emkanat_DateTime; } set { Emkanat_DateTime = value; } }
        [DefaultValue(true)]
        public bool f { get { return Emkanat_SanadSort; } set { Emkanat_SanadSort = value; } }
        [DefaultValue(true)]
        public bool g { get { return Emkanat_Query; } set { Emkanat_Query = value; } }


    }
}
