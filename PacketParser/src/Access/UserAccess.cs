/*
 * Holds five user-management permission flags, User_See through User_Access, each starting at true
 * and labelled by PersianName. The letters a through e forward to them in declaration order.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class UserAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده لیست کاربران")]
        public bool User_See { get; set; } = true;
        /// <summary>
        /// a has no field of its own, so reading a right after setting User_See = false returns
        /// false.
        /// </summary>
        [DefaultValue(true)]
        public bool a {get => User_See ; set => User_See = value;}
        
        [DefaultValue(true)]
        [PersianName("افزودن کاربر جدید")]
        public bool User_Insert { get; set; } = true;
        [DefaultValue(true)]
        public bool b {get => User_Insert ; set => User_Insert = value;}
        
        [DefaultValue(true)]
        [PersianName("حذف کاربران")]
        public bool User_Delete { get; set; } = true;
        [DefaultValue(true)]
        public bool c {get => User_Delete ; set => User_Delete = value;}
        
        [DefaultValue(true)]
        [PersianName("ویرایش کاربران")]
        public bool User_Update { get; set; } = true;
        [DefaultValue(true)]
        public bool d {get => User_Update ; set => User_Update = value;}
        
        [DefaultValue(true)]
        [PersianName("تعیین سطح دسترسی کاربران")]
        public bool User_Access { get; set; } = true;
        /// <summary>
        /// e forwards to User_Access, the flag labelled for setting users' access levels, so
        /// clearing either name clears both.
        /// </summary>
        [DefaultValue(true)]
        public bool e {get => User_Access ; set => User_Access = value;}
    }
}
