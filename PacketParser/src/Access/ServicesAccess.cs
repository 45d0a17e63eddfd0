/*
 * Holds five service permission flags, Service_See through Service_Print, each starting at true
 * with a PersianName label. Each flag is paired with a letter, a through e, that reads and writes
 * the same value.
 */
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    public class ServicesAccess
    {
        [DefaultValue(true)]
        [PersianName("مشاهده لیست خدمات")]
        public bool Service_See { get; set; } = true;
        /// <summary>
        /// a forwards to Service_See, so both names always report the same value; in this class
        /// each letter sits directly after its target.
        /// </summary>
        [DefaultValue(true)]
        public bool a {get => Service_See ; set => Service_See = value;}
        
        [DefaultValue(true)]
        [PersianName("افزودن خدمت جدید")]
        public bool Service_Insert { get; set; } = true;
        [DefaultValue(true)]
        public bool b {get => Service_Insert ; set => Service_Insert = value;}
        
        [DefaultValue(true)]
        [PersianName("حذف خدمات موجود")]
        public bool Service_Delete { get; set; } = true;
        [DefaultValue(true)]
        public bool c {get => Service_Delete ; set => Service_Delete = value;}
        
        [DefaultValue(true)]
        [PersianName("ویرایش خدمات موجود")]
        public bool Service_Update { get; set; } = true;
        [DefaultValue(true)]
        public bool d {get => Service_Update ; set => Service_Update = value;}
        
        [DefaultValue(true)]
        [PersianName("چاپ لیست خدمات")]
        public bool Service_Print { get; set; } = true;
        [DefaultValue(true)]
        public bool e {get => Service_Print ; set => Service_Print = value;}
    }
}
