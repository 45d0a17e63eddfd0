/*
 * Holds five boolean flags that all start as true, each tagged with a Persian label. The letter
 * properties a through e read and write those same five values, so the descriptive and the short
 * name of a flag always agree.
 */
using PacketParser.Access;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PacketParser.Access
{
    public class DasteCheckAccess
    {
        [PersianName("مشاهده دسته چک"), DefaultValue(true)]
        public bool DasteCheck_See { get; set; } = true;
        [PersianName("تعریف دسته چک"), DefaultValue(true)]
        public bool DasteCheck_Insert { get; set; } = true;
        [PersianName("حذف دسته چک"), DefaultValue(true)]
        public bool DasteCheck_Delete { get; set; } = true;
        [PersianName("ویرایش دسته چک"), DefaultValue(true)]
        public bool DasteCheck_Update { get; set; } = true;
        [PersianName("چاپ دسته چک"), DefaultValue(true)]
        public bool DasteCheck_Print { get; set; } = true;

        /// <summary>
        /// By position, a forwards to DasteCheck_See, c to DasteCheck_Delete and e to
        /// DasteCheck_Print. None of the letters has storage of its own.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get { return DasteCheck_See; } set { DasteCheck_See = value; } }
        [DefaultValue(true)]
        public bool b { get { return DasteCheck_Insert; } set { DasteCheck_Insert = value; } }
        [DefaultValue(true)]
        public bool c { get { return DasteCheck_Delete; } set { DasteCheck_Delete = value; } }
        [DefaultValue(true)]
        public bool d { get { return DasteCheck_Update; } set { DasteCheck_Update = value; } }
        [DefaultValue(true)]
        public bool e { get { return DasteCheck_Print; } set { DasteCheck_Print = value; } }


    }

}
