using static PacketParser.PersianNameAttribute;
using System.ComponentModel;

namespace PacketParser.Access
{
    /// <summary>
    /// Pre-invoice rights: adding, changing prices and discounts, and reports. Each one starts as allowed.
    /// </summary>
    public class PishFactor
    {
        [DefaultValue(true)]
        [PersianName("افزودن پیش فاکتور جدید")]
        public bool PishFactor_Insert { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام پیش فاکتور")]
        public bool PishFactor_EditPrice { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف پیش فاکتور")]
        public bool PishFactor_EditDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر تخفیف اقلام پیش فاکتور")]
        public bool PishFactor_EditAghlamDiscount { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("تغییر درصد ویزیتور")]
        public bool EditVisitorPercent { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده گزارش پیش فاکتورها")]
        public bool PishFactor_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("مشاهده گزارش پیش فاکتورهای خود")]
        public bool PishFactor_ReportSelf { get; set; } = true;
    }
}
