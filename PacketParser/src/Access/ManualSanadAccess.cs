using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    /// <summary>
    /// Rights on manual accounting vouchers. Each one starts as allowed.
    /// </summary>
    public class ManualSanadAccess
    {
        [DefaultValue(true)]
        [PersianName("افزودن سند دستی جدید")]
        public bool ManualSanad_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("ویرایش اسناد دستی موجود")]
        public bool ManualSanad_Update { get; set; } = true;
    }
}
