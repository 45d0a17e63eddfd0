/*
 * Holds four boolean flags that all start as true, each tagged with a Persian label. The letter
 * properties a through d forward to them in declaration order and share their values.
 */
using PacketParser.Access;
using static PacketParser.PersianNameAttribute;
using System.ComponentModel;
using System.Xml.Serialization;

namespace PacketParser.Access
{
    public class DepotAccess
    {
        [PersianName("مشاهده لیست انبارها"), DefaultValue(true)]
        public bool Depot_See { get; set; } = true;
        [PersianName("افزودن انبار جدید"), DefaultValue(true)]
        public bool Depot_Insert { get; set; } = true;
        [PersianName("حذف انبارهای موجود"), DefaultValue(true)]
        public bool Depot_Delete { get; set; } = true;
        [PersianName("ویرایش انبارهای موجود"), DefaultValue(true)]
        public bool Depot_Update { get; set; } = true;

        /// <summary>
        /// a maps to Depot_See, b to Depot_Insert, c to Depot_Delete and d to Depot_Update. Each
        /// letter is a pure pass-through.
        /// </summary>
        [DefaultValue(true)]
        public bool a { get { return Depot_See; } set { Depot_See = value; } }
        [DefaultValue(true)]
        public bool b { get { return Depot_Insert; } set { Depot_Insert = value; } }
        [DefaultValue(true)]
        public bool c { get { return Depot_Delete; } set { Depot_Delete = value; } }
        [DefaultValue(true)]
        public bool d { get { return Depot_Update; } set { Depot_Update = value; } }


    }

}
