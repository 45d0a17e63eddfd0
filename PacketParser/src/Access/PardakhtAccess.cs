using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    /// <summary>
    /// Payment rights. Each one starts as allowed.
    /// </summary>
    public class PardakhtAccess
    {
        [DefaultValue(true)]
        [PersianName("افزودن پرداخت جدید")]
        public bool Pardakht_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده گزارش پرداخت های خود")]
        public bool Pardakht_ReportSelf { get; set; } = true;
    }
}
